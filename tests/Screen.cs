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

        /// <summary>The open form of type T that a click opened modeless.</summary>
        public static T Opened<T>() where T : Form
        {
            T found = null;
            foreach (Form f in Application.OpenForms)
                found = f as T ?? found;
            return found;
        }

        public static NumericUpDown Number(Control form, string name)
        {
            return Get<NumericUpDown>(form, name);
        }

        /// <summary>The values of the named numeric controls, in the order named.</summary>
        public static decimal[] Numbers(Control form, params string[] names)
        {
            return Array.ConvertAll(names, n => Number(form, n).Value);
        }

        public static void Click(Control form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        /// <summary>Clicks a menu item of the form's main menu.</summary>
        public static void Menu(Form form, string name)
        {
            Item(form.MainMenuStrip.Items, name).PerformClick();
        }

        static ToolStripItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                ToolStripItem found = item.Name == name ? item : menu == null ? null : Item(menu.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Types a file name into a file dialog and presses its Save or Open button.</summary>
        public static void Choose(Form dialog, string path)
        {
            foreach (Control c in All(dialog))
            {
                if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                    c.Text = path;
            }
            foreach (Control c in All(dialog))
            {
                if (c is Button && (c.Text == "Save" || c.Text == "Open"))
                {
                    ((Button)c).PerformClick();
                    return;
                }
            }
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static void WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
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
                    // An empty type name takes any modal window.
                    if ((f.GetType().Name == typeName || (typeName == "" && f.Modal)) && f.Visible)
                    {
                        timer.Stop();
                        answer(f);
                        if (f.Visible)
                        {
                            f.DialogResult = result;
                            f.Close();
                        }
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
