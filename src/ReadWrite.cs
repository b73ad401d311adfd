using System.Drawing;
using System.Windows.Forms;

namespace TalvoVio
{
    /// <summary>
    /// Base form of the screens that read a block from the valve and write it back: the Read and
    /// Write buttons, the status box and the heading, which each screen places and wires.
    /// </summary>
    public class ReadWrite : Form
    {
        protected Button btnRead;
        protected Button btnWrite;
        protected TextBox txtSending;
        protected Label lblHeading;
        /// <summary>Set when a shown value was changed and not yet written.</summary>
        protected bool dirtyData;

        public ReadWrite()
        {
            this.btnRead = new Button();
            this.btnWrite = new Button();
            this.txtSending = new TextBox();
            this.lblHeading = new Label();
            this.SuspendLayout();
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new Size(75, 23);
            this.btnRead.Text = "Read";
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new Size(75, 23);
            this.btnWrite.Text = "Write";
            this.txtSending.Name = "txtSending";
            this.txtSending.ReadOnly = true;
            this.txtSending.Size = new Size(58, 20);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblHeading.Location = new Point(0, 24);
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.txtSending);
            this.Controls.Add(this.lblHeading);
            this.ResumeLayout(false);
        }
    }
}
