using System;
using System.Threading;
using System.Windows.Forms;

namespace PPaintAnim
{
    static class Program
    {
        // PalettisedBitmap.linearFill recurses once per filled pixel run, so a fill of a large
        // blank layer needs a far deeper stack than the main thread has.
        const int UI_STACK_SIZE = 1024 * 1024 * 1024;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Thread ui = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }, UI_STACK_SIZE);
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
        }
    }
}
