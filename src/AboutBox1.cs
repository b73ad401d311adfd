/*
 * Builds a fixed-size dialog with one centred label and an OK button, whose captions come from the
 * WinFormStrings resources, while the title is a fixed English string. It opens centred on its
 * parent, and pressing OK ends ShowDialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace TalvoVio
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class AboutBox1 : Form
    {
        private Label lblMain;
        private Button btnOK;
        /// <summary>
        /// Looks up captions by key in the assembly's WinFormStrings resources; a key missing from
        /// the resource set gives null, which leaves that caption empty.
        /// </summary>
        private ResourceManager LocRM = new ResourceManager("TalvoVio.WinFormStrings", typeof(AboutBox1).Assembly);

        public AboutBox1()
        {
            this.lblMain = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblMain.Location = new Point(12, 20);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new Size(276, 50);
            this.lblMain.Text = LocRM.GetString("strMainLabel");
            this.lblMain.TextAlign = ContentAlignment.MiddleCenter;
            // OK closes the dialog through its DialogResult and, as AcceptButton, also answers the
            // Enter key.
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(112, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = LocRM.GetString("strOK");
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(300, 120);
            this.Controls.Add(this.lblMain);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
