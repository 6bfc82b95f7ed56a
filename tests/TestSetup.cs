using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PPaintAnim.Tests
{
    // Windows Forms code runs here on an STA thread, as Program runs the UI
    static class Ui
    {
        public static void Run(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            });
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
            WhenShown(() => Application.OpenForms.OfType<T>().FirstOrDefault(), form =>
            {
                edit((T)form);
                ((Button)form.Controls[button]).PerformClick();
            });
        }

        // Once Mono's file dialog is on screen, enters path as its file name and accepts it
        public static void ChooseFileWhenShown(string path)
        {
            WhenShown(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm"), form =>
            {
                form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)form.AcceptButton).PerformClick();
            });
        }

        // Once Mono's message box is on screen, closes it
        public static void CloseMessageWhenShown()
        {
            WhenShown(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"), form => form.Close());
        }

        static void WhenShown(Func<Form> find, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 10;
            timer.Tick += (s, e) =>
            {
                Form form = find();
                if (form == null)
                    return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }
    }
}
