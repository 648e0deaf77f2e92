using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace NorvaVo.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread (the forms live there) and pumps it while a job's result is awaited.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Test bodies are queued here and run one at a time by the single UI thread.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            // as Program.Main: no synchronization context is left on the threads that show a message box
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var thread = new Thread(() =>
            {
                foreach (Action action in Work.GetConsumingEnumerable())
                    action();
            });
            // Background, so the test host can exit while this thread still waits on the queue.
            thread.IsBackground = true;
            // Windows Forms needs an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                // The exception is caught here and rethrown on the caller's thread so the test
                // fails there. done is set in finally, so the caller never waits forever.
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>Pumps the UI thread until the condition holds; fails after 20 s.</summary>
        public static void WaitFor(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Timed out waiting for " + what + string.Concat(Application.OpenForms.Cast<Form>()
                        .Where(f => f.GetType().Name == "MessageBoxForm").Select(f => "; message box: " + MessageText(f))));
                // Pumps messages so that timers, callbacks and message boxes queued to this thread
                // run while waiting.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // One more pump handles messages posted while the condition became true.
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action that shows a message box, waits for the box, closes it and returns its message;
        /// the closing timer starts first, as the box may be shown on this thread before the action returns.
        /// </summary>
        public static string CloseMessageBox(Action showing)
        {
            string text = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                // A box is read and closed only once. Later ticks leave it alone while its Close
                // is pending.
                if (box == null || text != null)
                    return;
                text = MessageText(box);
                // Close is posted rather than called, so it runs outside this tick.
                box.BeginInvoke(new MethodInvoker(box.Close));
            };
            timer.Start();
            try
            {
                showing();
                // Waits until the text has been read and the box has also gone.
                WaitFor(() => text != null && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"), "a message box");
            }
            finally
            {
                // Stops the timer even when showing throws.
                timer.Dispose();
            }
            return text;
        }

        private static string MessageText(Form box)
        {
            // The field name must match the box's private field. If it does not, GetField returns
            // null and this throws.
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }
    }
}
