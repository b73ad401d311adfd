using System;
using System.Windows.Forms;
using Xunit;

namespace TalvoVio.Tests
{
    public class DownLoadTests
    {
        [Fact]
        public void ReadValveOpensTheTitanRecipeOnTheValvesValues()
        {
            ValveFixture.Start("titan.valve");
            new Comms(2, 77);
            using (DownLoad main = new DownLoad(2, 77))
            {
                main.Show();
                string setpoint = null, location = null;
                Screen.Answer("Recipe_Titan", f =>
                {
                    setpoint = Screen.Get<NumericUpDown>(f, "nmrSetpoint").Value.ToString();
                    location = Screen.Get<TextBox>(f, "txtLocation").Text;
                });
                Screen.Click(main, "btnDownload");
                Assert.Equal("41", setpoint);
                Assert.Equal("Ward 3 Basin 2", location);
                // Closing the Titan recipe ends the program (Recipe_Titan_FormClosed).
                Assert.True(main.IsDisposed);
            }
        }

        [Fact]
        public void TitanButtonsOpenTheTitanScreens()
        {
            ValveFixture.Start("titan.valve");
            new Comms().fetchData(1, 0);
            using (DownLoad main = new DownLoad(2, 77))
            {
                main.Show();
                string opened = null;
                foreach (string button in new[] { "btn1", "btn2", "btn3", "btn4" })
                {
                    Screen.Answer("", f => opened += f.GetType().Name + " ");
                    Screen.Click(main, button);
                }
                Assert.Equal("Valve Disinfection ValveInfo Engineer ", opened);
            }
        }

        [Fact]
        public void ReadValveWithNoValveReportsAndOpensNothing()
        {
            Environment.SetEnvironmentVariable("IRDA_DEVICE", null);
            using (DownLoad main = new DownLoad(1, 0))
            {
                main.Show();
                int boxes = 0;
                Screen.Answer("MessageBoxForm", f => { boxes++; Screen.Answer("MessageBoxForm", g => boxes++); });
                Screen.Click(main, "btnDownload");
                Assert.Equal(2, boxes);         // "Not ready", then the failed read
                Assert.True(Screen.Get<Label>(main, "lblPoint").Visible);
                Assert.False(Screen.Get<Button>(main, "btnRecipe").Visible);      // basic access
            }
        }
    }
}
