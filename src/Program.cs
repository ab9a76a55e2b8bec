using System;
using System.Windows.Forms;

namespace SopCastRecorder
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Logging starts first so errors thrown while building Form1 reach the log.
            Log4NetManager.Init();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
