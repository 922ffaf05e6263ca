/*
 * Implements a method-boundary aspect that switches to the wait cursor on entry and, when
 * requested, shows a top-most caption window, undoing both on exit. A depth counter makes only the
 * outermost entry and exit act, so nested or recursive calls on the same aspect instance show one
 * window and restore the cursor once. Failures while showing the window are logged and leave only
 * the cursor change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PostSharp.Aspects;

namespace DRARARO_Utils.UIServices
{
    /// <summary>
    /// Аспект длительной операции: на входе в метод показывает окно ожидания с подписью и курсор
    /// ожидания, на выходе убирает их. Без подключения PostSharp атрибут ничего не делает; окно
    /// появляется там, где код вызывает OnEntry/OnExit сам (WaitingNotifier).
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public class LongAction : OnMethodBoundaryAspect
    {
        private const string DefaultCaption = "Пожалуйста, подождите...";

        /// <summary>
        /// Runtime state is marked NonSerialized so that it is excluded from serialization of the
        /// aspect.
        /// </summary>
        [NonSerialized] private WaitForm waitForm;
        [NonSerialized] private Cursor previousCursor;
        /// <summary>
        /// The counter holds the number of entries not yet matched by an exit.
        /// </summary>
        [NonSerialized] private int depth;

        public LongAction()
            : this(null, false)
        {
        }

        public LongAction(string caption)
            : this(caption, false)
        {
        }

        public LongAction(string caption, bool showWaitForm)
        {
            Caption = caption;
            ShowWaitForm = showWaitForm;
        }

        /// <summary>Подпись окна ожидания (null - стандартная).</summary>
        public string Caption { get; private set; }

        /// <summary>Показывать окно ожидания (иначе только курсор).</summary>
        public bool ShowWaitForm { get; private set; }

        public override void OnEntry(MethodExecutionArgs args)
        {
            // Post-increment means only the call that finds 0 goes on; every nested entry just
            // raises the count.
            if (depth++ > 0) return;
            previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Without ShowWaitForm only the cursor changes.
            if (!ShowWaitForm) return;
            try
            {
                waitForm = new WaitForm(string.IsNullOrEmpty(Caption) ? DefaultCaption : Caption);
                waitForm.Show();
                // Refresh paints the label at once, because the UI thread is about to be busy and
                // would not paint it otherwise.
                waitForm.Refresh();
            }
            catch (Exception ex)
            {
                // With the form reference cleared, OnExit skips closing and only restores the
                // cursor.
                waitForm = null;
                new ErrorLog().LogError(ex);
            }
        }

        public override void OnExit(MethodExecutionArgs args)
        {
            // An exit with depth already 0 is ignored, so the count never goes negative. Otherwise
            // only the exit that brings it back to 0 cleans up.
            if (depth == 0 || --depth > 0) return;
            if (waitForm != null)
            {
                // Errors while closing are swallowed so that the cursor restore below still runs.
                try { waitForm.Close(); waitForm.Dispose(); }
                catch { }
                waitForm = null;
            }
            // If no previous cursor was captured, the default cursor is used.
            Cursor.Current = previousCursor ?? Cursors.Default;
        }

        private sealed class WaitForm : Form
        {
            public WaitForm(string caption)
            {
                FormBorderStyle = FormBorderStyle.FixedSingle;
                ControlBox = false;
                ShowInTaskbar = false;
                TopMost = true;
                StartPosition = FormStartPosition.CenterScreen;
                Text = "Ожидание";
                ClientSize = new Size(320, 60);
                Controls.Add(new Label
                {
                    Text = caption,
                    Dock = DockStyle.Fill,
                    TextAlign = ContentAlignment.MiddleCenter
                });
                // UseWaitCursor makes the wait cursor show over this window as well.
                UseWaitCursor = true;
            }
        }
    }
}
