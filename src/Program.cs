using System;
using System.Windows.Forms;

namespace TalvoVio
{
    static class Program
    {
        /// <summary>
        /// TalvoVio.exe [access [user]]: access 2 is the engineer, 1 the basic user (the default);
        /// the user ID (default 0) goes with the valve writes that carry one.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int access = args.Length > 0 ? int.Parse(args[0]) : 1;
            int user = args.Length > 1 ? int.Parse(args[1]) : 0;
            Application.EnableVisualStyles();
            new Comms(access, user);
            // Application.Exit from a screen's modal loop ends only that loop, so the main loop,
            // which has no main form to address a quit to, ends once the main window is gone.
            DownLoad main = new DownLoad(access, user);
            Application.Idle += delegate { if (main.IsDisposed) Application.ExitThread(); };
            main.Show();
            Application.Run();
        }
    }
}
