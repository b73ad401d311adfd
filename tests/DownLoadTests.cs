/*
 * Drives the DownLoad main form against the Titan fixture and with no valve at all. Reading the
 * valve opens the Titan recipe, and the four numbered buttons open their screens in a fixed order.
 * Handlers registered with Screen.Answer before each click record what opens and how many message
 * boxes appear.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace TalvoVio.Tests
{
    public class DownLoadTests
    {
        [Fact]
        public void ReadValveOpensTheTitanRecipeAndTheButtonsOpenTheTitanScreens()
        {
            ValveFixture.Start("titan.valve");
            new Comms(2, 77);
            using (DownLoad main = new DownLoad(2, 77))
            {
                main.Show();
                // The download opens Recipe_Titan, found through Screen.Opened.
                Screen.Click(main, "btnDownload");
                Recipe_Titan recipe = Screen.Opened<Recipe_Titan>();
                // 41 and the location text come from the Titan fixture.
                Assert.Equal(41, Screen.Number(recipe, "nmrSetpoint").Value);
                Assert.Equal("Ward 3 Basin 2", Screen.Get<TextBox>(recipe, "txtLocation").Text);
                // Disposed, not closed: closing a recipe ends the program (Application.Exit).
                recipe.Dispose();

                string opened = null;
                decimal setpoint = 0;
                foreach (string button in new[] { "btn1", "btn2", "btn3", "btn4" })
                {
                    // A fresh handler before each click records the type name of the form that
                    // opens, and takes the setpoint when that form is Valve.
                    Screen.Answer("", f =>
                    {
                        opened += f.GetType().Name + " ";
                        if (f is Valve)
                            setpoint = Screen.Number(f, "nmrSetpoint").Value;
                    });
                    Screen.Click(main, button);
                }
                // Buttons 1 to 4 open Valve, Disinfection, ValveInfo and Engineer, in that order.
                Assert.Equal("Valve Disinfection ValveInfo Engineer ", opened);
                Assert.Equal(41, setpoint);       // within limits read from the valve
            }
        }

        [Fact]
        public void ReadValveWithNoValveReportsAndOpensNothing()
        {
            // With no device address, any read fails.
            Environment.SetEnvironmentVariable("IRDA_DEVICE", null);
            using (DownLoad main = new DownLoad(1, 0))
            {
                main.Show();
                int boxes = 0;
                // The nested handler counts a second box that appears after the first one closes.
                Screen.Answer("MessageBoxForm", f => { boxes++; Screen.Answer("MessageBoxForm", g => boxes++); });
                Screen.Click(main, "btnDownload");
                Assert.Equal(2, boxes);         // "Not ready", then the failed read
                // lblPoint stays visible after the failed read.
                Assert.True(Screen.Get<Label>(main, "lblPoint").Visible);
                Assert.False(Screen.Get<Button>(main, "btnRecipe").Visible);      // basic access
            }
        }
    }
}
