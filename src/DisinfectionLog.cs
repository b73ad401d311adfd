using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalvoVio
{
    /// <summary>
    /// Disinfection log.
    /// </summary>
    public class DisinfectionLog : Form
    {
        /// <summary>
        /// Assigned in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Initialise

        /// <summary>
        /// Disinfection log form.
        /// </summary>
        public DisinfectionLog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released when disposing; base.Dispose handles the form
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "DisinfectionLog";
        }

        #endregion
    }
}
