using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace GarveVel.Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived STA thread, the way the program runs on its UI thread,
    /// and answers the modal windows (dialogs, message boxes) that the program opens meanwhile.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private static readonly List<Func<Form, bool>> answers = new List<Func<Form, bool>>();
        private static Control marshal;
        private static Exception handlerError;

        static Ui()
        {
            var thread = new Thread(() =>
            {
                // An exception that escapes a window's event handler fails the running test
                // (Mono would otherwise close every window).
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (s, e) => { if (handlerError == null) handlerError = e.Exception; };
                marshal = new Control();
                marshal.CreateControl();
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) => AnswerModals();
                timer.Start();
                foreach (Action a in queue.GetConsumingEnumerable()) a();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Runs the action on the UI thread and rethrows what it throws.</summary>
        public static void Run(Action action)
        {
            Exception error = null;
            Messages.Clear();
            using (var done = new ManualResetEventSlim())
            {
                queue.Add(() =>
                {
                    handlerError = null;
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                    finally
                    {
                        error = error ?? handlerError;
                        lock (answers) answers.Clear();
                        seen.Clear();
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                        done.Set();
                    }
                });
                if (!done.Wait(TimeSpan.FromMinutes(2)))
                {
                    // A window nobody answers keeps the UI thread in its modal loop: close them all,
                    // so that the next tests can run.
                    marshal.BeginInvoke((Action)(() =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                            f.DialogResult = DialogResult.Cancel;
                    }));
                    done.Wait(TimeSpan.FromSeconds(30));
                    throw new TimeoutException("UI action did not finish: a window was left open");
                }
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// While the test runs, each modal window that opens is handed to the answer until one
        /// returns true (it has closed the window, e.g. by setting DialogResult).
        /// </summary>
        public static void Answer(Func<Form, bool> answer)
        {
            lock (answers) answers.Add(answer);
        }

        /// <summary>Answers message boxes with the given button, e.g. DialogResult.Yes.</summary>
        public static void AnswerMessages(DialogResult result)
        {
            Answer(f =>
            {
                if (f.GetType().Name != "MessageBoxForm") return false;
                f.DialogResult = result;
                return true;
            });
        }

        /// <summary>Lets the window process its pending events.</summary>
        public static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        /// <summary>Texts of the message boxes shown during the current test.</summary>
        public static readonly List<string> Messages = new List<string>();
        private static readonly HashSet<Form> seen = new HashSet<Form>();

        /// <summary>The text of a message box (Mono's MessageBoxForm keeps it in a field).</summary>
        public static string MessageText(Form box)
        {
            var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field == null ? box.Text : (string)field.GetValue(box);
        }

        private static void AnswerModals()
        {
            List<Func<Form, bool>> list;
            lock (answers) list = answers.ToList();
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                bool box = f.GetType().Name == "MessageBoxForm";
                if (box && seen.Add(f))
                    Messages.Add(MessageText(f));
                if (list.Any(a => a(f))) continue;
                // A message box that no answer takes is closed as with OK (for Yes/No: not Yes).
                if (box) f.DialogResult = DialogResult.OK;
            }
        }
    }
}
