using System;
using System.Threading;
using Xunit;

namespace TalvoVio.Tests
{
    public class ProgramTests
    {
        /// <summary>Runs the program's own main loop in a domain of its own, so that the quit it
        /// posts and the idle handler it adds stay there.</summary>
        [Fact]
        public void ExitFromARecipeOpenedWithShowDialogEndsTheProgram()
        {
            AppDomain domain = AppDomain.CreateDomain("program", null, AppDomain.CurrentDomain.SetupInformation);
            Thread program = new Thread(() => domain.DoCallBack(ExitFromTheSaturnRecipe)) { IsBackground = true };
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            Assert.True(program.Join(30000));
        }

        static void ExitFromTheSaturnRecipe()
        {
            Screen.Answer("DownLoad", main =>
            {
                Screen.Answer("Recipe_Saturn", recipe => Screen.Menu(recipe, "mnuExit"));
                Screen.Click(main, "btnRecipe");
            });
            typeof(DownLoad).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "2", "77" } });
        }
    }
}
