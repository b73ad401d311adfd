using System;
using System.Windows.Forms;

namespace TalvoVio.Tests
{
    /// <summary>Finds a screen's controls by name, clicks them, and answers the modal windows
    /// that a click opens.</summary>
    static class Screen
    {
        public static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Control form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        /// <summary>When a modal window whose type name is typeName opens, hands it to answer and
        /// closes it with the given result.</summary>
        public static void Answer(string typeName, Action<Form> answer, DialogResult result = DialogResult.OK)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == typeName && f.Visible)
                    {
                        timer.Stop();
                        answer(f);
                        f.DialogResult = result;
                        f.Close();
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
