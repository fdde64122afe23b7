using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FactoryTest.Tests
{
    /// <summary>
    /// One Windows Forms thread for the whole run, as the program has: tests hand it work, open
    /// dialogs on it without waiting, and answer the message boxes that the forms show.
    /// </summary>
    static class Ui
    {
        private static readonly Control marshal = StartThread();

        private static Control StartThread()
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return control;
        }

        public static T Call<T>(Func<T> func)
        {
            return (T)marshal.Invoke(func);
        }

        public static void Do(Action action)
        {
            marshal.Invoke(action);
        }

        /// <summary>Queues work that opens a modal window, so the test can go on to answer it.</summary>
        public static void Post(Action action)
        {
            marshal.BeginInvoke(action);
        }

        public static T WaitFor<T>(Func<T> probe, int timeoutMs = 15000) where T : class
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            for (;;)
            {
                T found = Call(probe);
                if (found != null) return found;
                if (DateTime.Now > until) throw new TimeoutException("waited " + timeoutMs + " ms in vain");
                Thread.Sleep(50);
            }
        }

        public static void WaitUntil(Func<bool> condition, int timeoutMs = 15000)
        {
            WaitFor(() => condition() ? "" : null, timeoutMs);
        }

        public static T OpenForm<T>() where T : Form
        {
            return WaitFor(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible));
        }

        /// <summary>Waits for a message box, answers it and returns its text.</summary>
        public static string Answer(DialogResult answer = DialogResult.OK)
        {
            Form box = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible));
            string text = Call(() => (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
            Do(() => box.DialogResult = answer);
            WaitUntil(() => !box.Visible);
            return text;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks without waiting, as the click may open a modal window.</summary>
        public static void Click(Control parent, string name)
        {
            Post(() => Find<Button>(parent, name).PerformClick());
        }
    }
}
