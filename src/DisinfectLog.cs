/*
 * Shows one disinfection record read from a valve. The constructor decodes a byte block into a
 * date, a user ID, a pass/fail result, a location string and up to 120 temperature samples, and
 * fills the labels. drawGraph plots the samples as a scrolling bar chart drawn straight onto the
 * form, with axes and a red target line. It runs on every Paint and after each scroll bar move,
 * because drawing done through CreateGraphics is not kept. The Save menu writes the same header
 * and a time/temperature table to a text file. Samples stay in half-degree Celsius units and are
 * converted only when shown or saved.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TalvoVio
{
    public partial class DisinfectLog : Form
    {
        /// <summary>
        /// Chart geometry is in pixels. Y_ORIGIN is the baseline, and each sample takes BAR_WIDTH
        /// pixels, of which AXIS_LENGTH are filled. OFFSET raw units are cut from every bar, so the
        /// baseline sits at 25 °C.
        /// </summary>
        private const int Y_ORIGIN = 280;
        private const int X_ORIGIN = 40;
        private const int BAR_WIDTH = 6;
        private const int OFFSET = 50;
        private const int VISIBLE_BARS = 30;
        private const int Y_TOP = 120;
        private const int X_END = 220;
        private const int AXIS_LENGTH = 5;
        private const int X_TITLE_X = 100;
        private const int X_TITLE_Y = 300;
        private const int X_DIVS_Y = 287;
        private const int X_DIVS_X = 38;
        /// <summary>
        /// Fixed target line for older valves: 280 - 210 = 70 pixels, which is raw 120, or 60 °C.
        /// That is the same height the config path gives for a 60 °C setting.
        /// </summary>
        private const int Y_TARGET = 210;
        private const int Y_UNITS_Y = 270;
        private const int Y_UNITS_X = 20;
        private const int Y_DIVS_Y = 270;
        private const int Y_DIVS_Y_F = 276;
        private const int Y_DIVS_X = 32;
        /// <summary>
        /// MAJOR and SCALE_START lay out the Celsius axis, at 20 px per 10 °C starting from 30 °C.
        /// The _F pair lays out the Fahrenheit axis, at 22 px per 20 °F starting from 80 °F.
        /// SCALE_START is also the 30 s step in the saved time column.
        /// </summary>
        private const int MAJOR = 20;
        private const int MAJOR_F = 22;
        private const int SCALE_START = 30;
        private const int SCALE_START_F = 80;
        private const int NO_Y_DIVS = 7;
        
        private string strOutput;
        private string path;
        private int length;
        private int serialNo;
        /// <summary>
        /// Raw samples copied from the record, one byte each in half-degree Celsius; only the first
        /// length entries are filled.
        /// </summary>
        private byte[] recdData = new byte[120];
        /// <summary>
        /// Only 16 location bytes are copied into 17, so the last byte stays zero and ends the
        /// character scan in mnuSave_Click.
        /// </summary>
        private byte[] location = new byte[17];
        private string strDate;
        private DateTime date;
        private System.Resources.ResourceManager LocRM =
        new System.Resources.ResourceManager("TalvoVio.WinFormStrings",
        typeof(DisinfectLog).Assembly);
        private string lang;
        /// <summary>
        /// True only for the en-US culture; temperatures are then shown and saved in Fahrenheit.
        /// </summary>
        private bool F;
        private Graphics graphics;
        public DisinfectLog()
        {
            InitializeComponent();
        }

        public DisinfectLog(byte[] data, int serial)
        {
            
            InitializeComponent();
            // This is an exact culture-name match, so en-GB or plain en get Celsius.
            lang = System.Globalization.CultureInfo.CurrentCulture.Name;
            if (lang == "en-US")
            {
                F = true;
            }
            else
            {
                F = false;
            }
            lblHeading.Text = LocRM.GetString("strDisLog");
            mnuFile.Text = LocRM.GetString("strFile");
            mnuSave.Text = LocRM.GetString("strSave");
            this.Text = Comms.strLocation;
            serialNo = serial;
            // data[23] is the sample count. A zero count returns early and leaves location,
            // recdData and strDate unset, so a later save writes only the header with a blank
            // location.
            length = data[23];
            if (length == 0)
            {
                lblDisinfectDate.Text = LocRM.GetString("strNoDisinfect");
                return;
            }
            // Array.Copy throws if data is shorter than 24 + length or if length exceeds the
            // 120-byte recdData.
            Array.Copy(data, 7, location, 0, 16);
            Array.Copy(data, 24, recdData, 0, length);
            // The timestamp is packed into four bytes: year since 2000, day, then the month in the
            // high nibble of data[2] and a 12-bit minutes-since-midnight count made from its low
            // nibble plus data[3]. For example, 0x35 and 0x2C give month 3 and 1324 minutes, which
            // is 22:04.
            int yr = data[0] + 2000;
            int day = data[1];
            int mth = data[2] >> 4;
            int hrs = ((data[2] & 0x0f)<<8) + data[3];
            int hh = hrs / 60;
            int mm = hrs % 60;
            bool good = true;
            // An impossible date, such as month 0 or 13, makes DateTime throw. The date, user and
            // result labels are then not filled, and strDate stays null.
            try
            {
                 date = new DateTime(yr, mth, day, hh, mm, 0);
            }
            catch
            {
                good = false;
            }
            if (good)
            {
                // The user ID is big-endian in data[4] and data[5].
                int id = (data[4] << 8) + data[5];
                lblDisinfectDate.Text = date.ToShortDateString() +
                                        LocRM.GetString("strAt") +
                                        date.ToShortTimeString() +
                                        LocRM.GetString("strBy") +
                                        " ID " + id.ToString();
                // Only the exact value 128 marks a failed run; every other byte value reads as
                // complete.
                if (data[6] == 128)
                {
                    lblFail.Text = LocRM.GetString("strDisinfectFail");
                }
                else
                {
                    lblFail.Text = LocRM.GetString("strDisinfectComplete");
                }
                // With 30 or fewer samples every bar fits, so the scroll bar is hidden.
                if (length <= VISIBLE_BARS)
                {
                    hsbGraph.Visible = false;
                }
                strDate = date.ToShortDateString();
            }
        }

        private void mnuSave_Click(object sender, EventArgs e)
        {
            string strLocation = null;
            int i = 0;
            // The scan stops at the first zero byte; if the first byte is zero, strLocation stays
            // null.
            while(location[i] != 0)
            {
                strLocation += Convert.ToChar(location[i++]);
            }
            strOutput = LocRM.GetString("strSerial") + ": " +
                serialNo.ToString() + "\r\n";
            strOutput += LocRM.GetString("strLocation") + ": " +
                strLocation + "\r\n";
            strOutput += lblDisinfectDate.Text + "\r\n";
            strOutput += lblFail.Text + "\r\n";
            int time = 0;
            int i2;
            if (F)
            {
                strOutput += "Time(s)" + '\t' + "Temp.(F)" + '\r' + '\n';
                for (i2 = 0; i2 < length; i2++)
                {
                    // Integer steps: halve to Celsius first, then convert. Raw 130 gives 65 °C,
                    // then 585 / 5 + 32 = 149 °F, and fractions are dropped at each division.
                    int temp = (recdData[i2] / 2) * 9 / 5 + 32;
                    strOutput += Convert.ToString(time) + '\t' +
                        Convert.ToString(temp) + '\r' + '\n';
                    // Each row adds 30 s, so the time column reads 0, 30, 60 and so on.
                    time += SCALE_START;
                }
            }
            else
            {
                strOutput += "Time(s)" + '\t' + "Temp.(C)" + '\r' + '\n';
                for (i2 = 0; i2 < length; i2++)
                {
                    int temp = recdData[i2] / 2;
                    strOutput += Convert.ToString(time) + '\t' +
                        Convert.ToString(temp) + '\r' + '\n';
                    time += SCALE_START;
                }
            }
            // This is a relative path, resolved against the working directory and created before
            // the dialog opens; a chosen file name replaces it below.
            path = "My Documents\\Valvivel Sense\\";
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            // The suggested file name is the location plus the date, or a generic location word
            // when the record had none. strDate may be null, which leaves just a trailing space.
            if (strLocation == null)
            {
                strLocation = LocRM.GetString("strLocation") + " " + strDate;
            }
            else
            {
                strLocation += " " + strDate;
            }
            // Short dates may contain '/', which a file name cannot hold.
            strLocation = strLocation.Replace("/", "-");
            SaveFileDialog fd = new SaveFileDialog();
            fd.FileName = strLocation;
            fd.InitialDirectory = "\\My Documents\\Valvivel Sense\\";
            fd.Filter = "Log files (*.txt)|*.txt|All files (*.*)|*.*";
            fd.FilterIndex = 1;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                if(fd.FileName != "")
                {
                    path = fd.FileName;
                }
                // CreateText overwrites any existing file of that name.
                using (System.IO.StreamWriter writer = System.IO.File.CreateText(path))
                {
                    writer.Write(strOutput);
                    writer.Close();
                }
            }
        }

        private void drawGraph()
        {
            // Nothing drawn through this Graphics survives a repaint, which is why the Paint
            // handler calls back here each time.
            graphics = this.CreateGraphics();
            Pen pen = new Pen(Color.Black);
            int dataPoints = length;
            int i, j;
            Font font = new Font("Microsoft Sans Serif", 7);
            SolidBrush sBrush = new SolidBrush(Color.Black);
            SolidBrush spBrush = new SolidBrush(Color.Blue);     
            // Bars start at the scroll position, and j counts screen slots from the left, so
            // sample Value lands at X_ORIGIN.
            for (i = hsbGraph.Value, j = 0; i < dataPoints; i++)
            {
                // Only the bar is clamped; recdData keeps the samples for a later save.
                int bar = Math.Max(recdData[i] - OFFSET, 0);
                // One pixel per raw unit: raw 120 gives a 70-pixel bar whose top is at y 210.
                graphics.FillRectangle(spBrush, X_ORIGIN + j * BAR_WIDTH,
                Y_ORIGIN - bar, AXIS_LENGTH,
                bar);
                j++;
            }
            graphics.DrawLine(pen, X_ORIGIN, Y_TOP, X_ORIGIN, Y_ORIGIN);
            graphics.DrawLine(pen, X_ORIGIN, Y_ORIGIN, X_END, Y_ORIGIN);
            // X labels count minutes, since two 30 s bars make one tick. The first label is Value
            // / 2, so a scroll value of 10 starts at 5.
            j = hsbGraph.Value / 2;
            // Short logs still get a full 30-bar axis; ticks run up to dataPoints inclusive, 12
            // pixels apart.
            if (dataPoints < VISIBLE_BARS) dataPoints = VISIBLE_BARS;
            for (i = 0; i <= dataPoints; i += 2)
            {
                graphics.DrawLine(pen, X_ORIGIN + i * BAR_WIDTH, Y_ORIGIN,
                    X_ORIGIN + i * BAR_WIDTH, 285);
                graphics.DrawString(j.ToString(), font, sBrush,
                    X_DIVS_X + i * BAR_WIDTH, X_DIVS_Y);
                j++;
            }
            graphics.DrawString(LocRM.GetString("strTime"),
                font, sBrush, X_TITLE_X, X_TITLE_Y);
            j = 0;
            if (F)
            {
                // Seven Fahrenheit ticks are labelled 80 to 200 in steps of 20. The 22-pixel step
                // (11 °C) only approximates 20 °F.
                for (i = 0; i <= NO_Y_DIVS - 1; i++)
                {
                    graphics.DrawLine(pen, Y_DIVS_X,
                        Y_DIVS_Y_F - MAJOR_F * i, X_ORIGIN,
                        Y_DIVS_Y_F - MAJOR_F * i);
                    graphics.DrawString((j * MAJOR + SCALE_START_F).ToString(),
                        font, sBrush, Y_UNITS_X, (Y_DIVS_Y_F - MAJOR_F * i));
                    j++;
                }
            }
            else
            {
                // Eight Celsius ticks run from y 270 up to 130, labelled 30 to 100; 20 pixels is
                // 10 °C at two raw units per degree.
                for (i = 0; i <= NO_Y_DIVS; i++)
                {
                    graphics.DrawLine(pen, Y_DIVS_X,
                        Y_DIVS_Y - MAJOR * i, X_ORIGIN,
                        Y_DIVS_Y - MAJOR * i);
                    graphics.DrawString((j * 10 + SCALE_START).ToString(),
                        font, sBrush, Y_UNITS_X, (Y_DIVS_Y - MAJOR * i));
                    j++;
                }
            }
            pen.Color = Color.Red;
            // Newer valves give the target in whole degrees in disinfectionConfig[2], and doubling
            // converts it to raw units. A value of 60 gives 280 - (120 - 50) = 210.
            if (Comms.valveVersion >= DISINFECTION_CONFIG_VERSION)
            {
                graphics.DrawLine(pen,
                    Y_DIVS_X, Y_ORIGIN - (Comms.disinfectionConfig[2] * 2 - OFFSET),
                    X_END, (Y_ORIGIN - (Comms.disinfectionConfig[2] * 2 - OFFSET)));
            }
            else
            {
                graphics.DrawLine(pen, Y_DIVS_X, Y_TARGET, X_END, Y_TARGET);
            }
            // A new set of GDI objects is made on every draw, so each one is released here.
            graphics.Dispose();
            pen.Dispose();
            font.Dispose();
            sBrush.Dispose();
            spBrush.Dispose();
        }

        private void hsbGraph_ValueChanged(object sender, EventArgs e)
        {
            // The user has changed the graphing scroll bar - update graph
            Rectangle rec1 = 
                new Rectangle(Y_DIVS_X, Y_TOP, X_END, X_TITLE_Y);
            // Invalidate marks the chart area, and Update repaints it at once, so the old bars are
            // erased before drawGraph draws the bars for the new scroll position.
            this.Invalidate(rec1);
            this.Update();
            drawGraph();
        }

        private const int DISINFECTION_CONFIG_VERSION = 3;
        private const int OLDTARGET = 60;
        private void frmDisinfectLog_Paint(object sender, PaintEventArgs e)
        {
            drawGraph();
        }

        private void DisinfectLog_Paint(object sender, PaintEventArgs e)
        {
            // Redraws the chart on every paint because chart drawing is not retained.
            drawGraph();
        }
    }
}
