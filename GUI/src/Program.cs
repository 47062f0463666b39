namespace GUI
{
    using System;
    using System.Windows.Forms;

    public static class Program
    {
        /// <summary>
        /// The engine's scanner and worker threads loop while IsRunning is true, so it is cleared
        /// when the main window closes and the process can end.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            ApplicationState.ApplicationState.IsRunning = true;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMainWindow());
            ApplicationState.ApplicationState.IsRunning = false;
        }
    }
}
