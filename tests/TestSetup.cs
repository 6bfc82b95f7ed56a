using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PPaintAnim.Tests
{
    // Windows Forms code runs here on an STA thread with the deep stack that Program gives the UI
    static class Ui
    {
        public static void Run(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            }, 1024 * 1024 * 1024);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        // Once a dialog of type T is on screen, lets edit change its controls and then presses the
        // named button, so a modal dialog runs without a user.
        public static void PressWhenShown<T>(string button, Action<T> edit) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 10;
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null)
                    return;
                timer.Dispose();
                edit(form);
                ((Button)form.Controls[button]).PerformClick();
            };
            timer.Start();
        }
    }
}
