/*
 * Displays a valve's fixed identity data decoded from Comms.permanentData: serial number,
 * manufacture date and time, model name, firmware version and interface version. The constructor
 * localizes the labels and captures the buffer. ValveInfo_Load, attached to the form's Load event
 * in InitializeComponent, decodes the bytes into the text boxes. The Quit menu asks for
 * confirmation before ending the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace TalvoVio
{
    public class ValveInfo : Form
    {
        byte[] valveData;
        DateTime date;

        private IContainer components = null;
        private Label lblValveInfo;
        private Label lblSerialNo;
        private Label lblManufacture;
        private Label lblFirmwareType;
        private Label lblVersion;
        private Label lblInterface;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem mnuQuit;
        private TextBox txtSerialNo;
        private TextBox txtDateTime;
        private TextBox txtFirmwareType;
        private TextBox txtVersion;
        private TextBox txtInterfaceVersion;

        /// <summary>
        /// Indexed by the value in bytes 8-9. Index 0 is empty, and values past the end of the
        /// table are shown as plain numbers instead.
        /// </summary>
        string[] models = { "", 
            "Jalbetor DM C2/C4 HP",
            "Jalbetor DM C6 HP",
            "Jalbetor DM C6 Pumped",
            "Valvivel Sense C2/C4",
            "Valvivel Sense C6",
            "Brivetia DM C2/C4",
            "Valvivel Sense C2/C4 uStep",
            "Valvivel Sense C6 uStep",
            "Jalbetor DM C2/C4 HP uStep",
            "Jalbetor DM C6 Pumped uStep",
            "Valvivel Sense C2 uStep",
            "Valvivel DRV 80",
            "Valvivel Clinical"};

        private ResourceManager LocRM = new ResourceManager("TalvoVio.WinFormStrings", typeof(ValveInfo).Assembly);

 
        public ValveInfo()
        {
            InitializeComponent();

            lblFirmwareType.Text = LocRM.GetString("strFirmType");
            lblManufacture.Text = LocRM.GetString("strManDate");
            lblSerialNo.Text = LocRM.GetString("strSerial");
            lblValveInfo.Text = LocRM.GetString("strValveInfo");
            lblVersion.Text = LocRM.GetString("strFirmVer");
            lblInterface.Visible       = true;
            txtInterfaceVersion.Visible= true;
            lblInterface.Text = LocRM.GetString("strInterfaceVersion");
 
            this.Text = Comms.strLocation;

            valveData = Comms.permanentData;
        }

        private void mnuQuit_Click(object sender, EventArgs e)
        {
            DialogResult result;

            // Button2 makes No the default answer.
            result = MessageBox.Show("Exit application?", "", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        private void ValveInfo_Load(object sender, EventArgs e)
        {
            Boolean dateOk = true;
            int number;

            // Bytes 0-3, big-endian: 00 01 E2 40 gives 123456. If byte 0 is 0x80 or higher, the
            // int is negative and is shown with a minus sign.
            number = valveData[0] << 24;
            number += valveData[1] << 16;
            number += valveData[2] << 8;
            number += valveData[3];

            txtSerialNo.Text = Convert.ToString(number, 10);

            int year, month, day, hour, minutes;
            int time;

            // Byte 4 is years after 2000 and byte 5 is the day. The high nibble of byte 6 is the
            // month, and its low nibble joined with byte 7 gives a 12-bit count of minutes into
            // the day. For example, 0x32 and 0x1C give month 3 and 540 minutes, which is 09:00.
            year = valveData[4] + 2000;
            day = valveData[5];
            month = valveData[6] >> 4;
            time = ((valveData[6] & 0x0F) << 8) + valveData[7];
            hour = time / 60;
            minutes = time % 60;

            try
            {
                date = new DateTime(year, month, day, hour, minutes, 0);
            }
            catch
            {
                // Any out-of-range part, such as a zero month or day or a count of 1440 minutes or
                // more (hour 24+), makes DateTime throw. In that case txtDateTime stays empty.
                dateOk = false;
            }

            if (dateOk)
            {
                string dateData;
                string timeData;

                dateData = date.ToShortDateString();
                timeData = date.ToShortTimeString();
                txtDateTime.Text = (dateData + " " + timeData);

            }

            number = valveData[8] << 8;
            number += valveData[9];

            if (number < models.Length)
            {
                txtFirmwareType.Text = models[number];
            }
            else
            {
                txtFirmwareType.Text = number.ToString();
            }

            number = valveData[10] << 8;
            number += valveData[11];

            txtVersion.Text = Convert.ToString(number, 10);
            if (Comms.valveModel == Comms.TITAN)  //C6
            {
                lblInterface.Visible = false;
                txtInterfaceVersion.Visible = false;
            }

            // The byte-28 interface version is shown only when bytes 12-13 form 0xAA55; otherwise
            // "1" is shown. These bytes are read from Comms.permanentData directly rather than
            // from valveData.
            if (((Comms.permanentData[12] << 8) + Comms.permanentData[13]) == 0xAA55)
            {
                txtInterfaceVersion.Text = Comms.permanentData[28].ToString();
            } 
            else 
            {
                txtInterfaceVersion.Text = "1";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblValveInfo = new Label();
            this.lblSerialNo = new Label();
            this.lblManufacture = new Label();
            this.lblFirmwareType = new Label();
            this.lblVersion = new Label();
            this.lblInterface = new Label();
            this.menuStrip1 = new MenuStrip();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.mnuQuit = new ToolStripMenuItem();
            this.txtSerialNo = new TextBox();
            this.txtDateTime = new TextBox();
            this.txtFirmwareType = new TextBox();
            this.txtVersion = new TextBox();
            this.txtInterfaceVersion = new TextBox();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblValveInfo
            // 
            this.lblValveInfo.Font = new Font("Microsoft Sans Serif", 17F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblValveInfo.Location = new Point(-3, 24);
            this.lblValveInfo.Name = "lblValveInfo";
            this.lblValveInfo.Size = new Size(295, 35);
            this.lblValveInfo.TabIndex = 0;
            this.lblValveInfo.Text = "label1";
            this.lblValveInfo.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNo.Location = new Point(14, 80);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new Size(169, 20);
            this.lblSerialNo.TabIndex = 1;
            this.lblSerialNo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblManufacture
            // 
            this.lblManufacture.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblManufacture.Location = new Point(12, 116);
            this.lblManufacture.Name = "lblManufacture";
            this.lblManufacture.Size = new Size(169, 20);
            this.lblManufacture.TabIndex = 2;
            this.lblManufacture.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblFirmwareType
            // 
            this.lblFirmwareType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmwareType.Location = new Point(26, 171);
            this.lblFirmwareType.Name = "lblFirmwareType";
            this.lblFirmwareType.Size = new Size(159, 20);
            this.lblFirmwareType.TabIndex = 3;
            this.lblFirmwareType.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new Point(26, 243);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(169, 20);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblInterface
            // 
            this.lblInterface.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInterface.Location = new Point(14, 285);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new Size(169, 22);
            this.lblInterface.TabIndex = 5;
            this.lblInterface.TextAlign = ContentAlignment.MiddleRight;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.mnuQuit});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new Size(292, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(12, 20);
            // 
            // mnuQuit
            // 
            this.mnuQuit.Name = "mnuQuit";
            this.mnuQuit.Size = new Size(39, 20);
            this.mnuQuit.Text = "Quit";
            this.mnuQuit.Click += new EventHandler(this.mnuQuit_Click);
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.Location = new Point(196, 80);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.Size = new Size(84, 20);
            this.txtSerialNo.TabIndex = 7;
            // 
            // txtDateTime
            // 
            this.txtDateTime.Location = new Point(196, 106);
            this.txtDateTime.Multiline = true;
            this.txtDateTime.Name = "txtDateTime";
            this.txtDateTime.Size = new Size(84, 46);
            this.txtDateTime.TabIndex = 8;
            // 
            // txtFirmwareType
            // 
            this.txtFirmwareType.Location = new Point(196, 158);
            this.txtFirmwareType.Multiline = true;
            this.txtFirmwareType.Name = "txtFirmwareType";
            this.txtFirmwareType.Size = new Size(84, 55);
            this.txtFirmwareType.TabIndex = 9;
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new Point(208, 243);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new Size(72, 20);
            this.txtVersion.TabIndex = 10;
            // 
            // txtInterfaceVersion
            // 
            this.txtInterfaceVersion.Location = new Point(230, 285);
            this.txtInterfaceVersion.Name = "txtInterfaceVersion";
            this.txtInterfaceVersion.Size = new Size(50, 20);
            this.txtInterfaceVersion.TabIndex = 11;
            // 
            // ValveInfo
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 355);
            this.Controls.Add(this.txtInterfaceVersion);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.txtFirmwareType);
            this.Controls.Add(this.txtDateTime);
            this.Controls.Add(this.txtSerialNo);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblFirmwareType);
            this.Controls.Add(this.lblManufacture);
            this.Controls.Add(this.lblSerialNo);
            this.Controls.Add(this.lblValveInfo);
            this.Controls.Add(this.menuStrip1);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ValveInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.ValveInfo_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
