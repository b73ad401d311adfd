/*
 * Shows the Recipe_Titan.helptext entry chosen by topic in a read-only multiline box that fills
 * the window, resizes with it, and scrolls vertically when the text is longer than the window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TalvoVio
{
    /// <summary>
    /// Read-only help for one part of the Titan screen, from Recipe_Titan.helptext.
    /// </summary>
    public class HelpBox : Form
    {
        private TextBox txtHelp;

        public HelpBox(int topic)
        {
            this.txtHelp = new TextBox();
            this.SuspendLayout();
            this.txtHelp.Dock = DockStyle.Fill;
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = ScrollBars.Vertical;
            // The text is fixed when the box is built; nothing here reloads it.
            this.txtHelp.Text = Recipe_Titan.helptext[topic];
            this.ClientSize = new Size(360, 240);
            this.Controls.Add(this.txtHelp);
            this.Name = "HelpBox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.ResumeLayout(false);
        }
    }
}
