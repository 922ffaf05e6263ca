// Stand-in for DevExpress (DevExpress.XtraEditors): PopupBaseEdit, the base of the drop-down editors.
// The drop-down is a borderless owned window under the editor that hosts the editor's popup content.
// QueryPopUp (cancelable) and Popup are raised on opening, CloseUp (AcceptValue) on closing; the
// combo button, F4 / Alt+Down and (ShowDropDown) clicks open it; Escape cancels, Enter accepts.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// ShowPopup builds a PopupForm around the control that CreatePopupContent returns, sized by
    /// GetPopupSize, and ClosePopupCore takes it down again. ClosePopupCore clears popupForm before
    /// anything else, so the deactivation and FormClosing handlers of the closing window, which
    /// check owner.popupForm == this, do nothing while it runs. The content is given back to its
    /// former parent before the window is disposed, so a control borrowed from elsewhere is not
    /// disposed with it, and only after that is an accepted value applied to the editor.
    /// </summary>
    public class PopupBaseEdit : ButtonEdit, IPopupControl
    {
        PopupForm popupForm;
        Control popupContent;

        public PopupBaseEdit()
        {
            MaskBox.KeyDown += PopupKeyDown;
            MaskBox.Click += (s, e) => { if (!AllowTyping && Properties.ShowDropDown == ShowDropDown.SingleClick) TogglePopup(); };
            MaskBox.DoubleClick += (s, e) => { if (Properties.ShowDropDown == ShowDropDown.DoubleClick) ShowPopup(); };
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public override string EditorTypeName { get { return "PopupBaseEdit"; } }

        public event CancelEventHandler QueryPopUp { add { Properties.QueryPopUp += value; } remove { Properties.QueryPopUp -= value; } }

        /// <summary>True while the drop-down is shown.</summary>
        [Browsable(false)]
        public bool IsPopupOpen { get { return popupForm != null && popupForm.Visible; } }

        /// <summary>The window of the open drop-down (null when closed).</summary>
        [Browsable(false)]
        public Control PopupWindow { get { return popupForm; } }

        Control IPopupControl.PopupWindow { get { return popupForm; } }

        void TogglePopup()
        {
            if (IsPopupOpen) ClosePopup(); else ShowPopup();
        }

        /// <summary>Opens the drop-down (not while read-only or disabled; QueryPopUp may cancel).</summary>
        public virtual void ShowPopup()
        {
            if (IsPopupOpen || ReadOnly || !Enabled || !IsHandleCreated && FindForm() == null) return;
            var q = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel) return;
            popupContent = CreatePopupContent();
            if (popupContent == null) return;
            popupForm = new PopupForm(this);
            Size size = GetPopupSize(popupContent);
            popupForm.SetContent(popupContent, size);
            popupForm.ShowUnder(this);
            OnPopupShown();
            Properties.RaisePopup(this, EventArgs.Empty);
        }

        /// <summary>Closes the drop-down and accepts its value.</summary>
        public void ClosePopup() { ClosePopupCore(true); }

        /// <summary>Closes the drop-down and discards its value.</summary>
        public void CancelPopup() { ClosePopupCore(false); }

        internal void ClosePopupCore(bool accept)
        {
            PopupForm form = popupForm;
            if (form == null) return;
            popupForm = null;
            object value = accept ? GetPopupValue() : EditValue;
            var e = new CloseUpEventArgs(value, accept);
            Properties.RaiseCloseUp(this, e);
            Control content = popupContent;
            popupContent = null;
            form.ReleaseContent();
            OnPopupClosed(content);
            form.Close();
            form.Dispose();
            if (e.AcceptValue) AcceptPopupValue(e.Value);
            if (CanFocus) Focus();
        }

        /// <summary>The control shown in the drop-down (derived editors build it).</summary>
        protected virtual Control CreatePopupContent() { return null; }

        /// <summary>Called after the drop-down opened (e.g. to focus the current item).</summary>
        protected virtual void OnPopupShown() { }

        /// <summary>Called after the drop-down closed; content is the control it showed.</summary>
        protected virtual void OnPopupClosed(Control content) { }

        /// <summary>The value chosen in the drop-down.</summary>
        protected virtual object GetPopupValue() { return EditValue; }

        /// <summary>Applies the accepted drop-down value.</summary>
        protected virtual void AcceptPopupValue(object value) { SetEditValueCore(value, true); }

        protected virtual Size GetPopupSize(Control content)
        {
            Size s = Properties.PopupFormSize;
            if (s.Width <= 0) s.Width = Math.Max(Width, content.Width);
            if (s.Height <= 0) s.Height = content.Height > 0 ? content.Height : 200;
            Size min = Properties.PopupFormMinSize;
            return new Size(Math.Max(s.Width, min.Width), Math.Max(s.Height, min.Height));
        }

        protected override void OnEditorButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown)
            {
                if (!Enabled || !button.Enabled) return;
                TogglePopup();
                return;
            }
            base.OnEditorButtonClick(button);
        }

        void PopupKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                TogglePopup();
                e.Handled = true;
            }
        }

        /// <summary>Keys that reach the popup while it is open: Escape cancels, Enter accepts.</summary>
        internal virtual bool ProcessPopupKey(Keys key)
        {
            if (key == Keys.Escape) { CancelPopup(); return true; }
            if (key == Keys.Enter) { ClosePopup(); return true; }
            return false;
        }

        protected override bool AllowEnterMove() { return !IsPopupOpen; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popupForm != null) ClosePopupCore(false);
            base.Dispose(disposing);
        }

        /// <summary>The drop-down window: borderless, owned by the editor's form, closed when it loses activation
        /// (unless CloseOnLostFocus is false).</summary>
        internal sealed class PopupForm : Form
        {
            readonly PopupBaseEdit owner;
            Control content;
            Control contentOldParent;
            Point contentOldLocation;
            bool contentOldVisible;
            DockStyle contentOldDock;
            readonly Panel frame = new Panel { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };

            public PopupForm(PopupBaseEdit owner)
            {
                this.owner = owner;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                KeyPreview = true;
                Controls.Add(frame);
                if (owner.Properties.PopupSizeable)
                {
                    var grip = new Panel { Dock = DockStyle.Bottom, Height = 6, Cursor = Cursors.SizeNWSE };
                    Point start = Point.Empty; Size startSize = Size.Empty;
                    grip.MouseDown += (s, e) => { start = Control.MousePosition; startSize = Size; };
                    grip.MouseMove += (s, e) =>
                    {
                        if (e.Button != MouseButtons.Left) return;
                        Point p = Control.MousePosition;
                        Size = new Size(Math.Max(60, startSize.Width + p.X - start.X), Math.Max(40, startSize.Height + p.Y - start.Y));
                    };
                    frame.Controls.Add(grip);
                }
            }

            /// <summary>Moves content (a control that may live elsewhere, e.g. a PopupContainerControl) into the window.</summary>
            public void SetContent(Control c, Size size)
            {
                content = c;
                contentOldParent = c.Parent;
                contentOldLocation = c.Location;
                contentOldVisible = c.Visible;
                contentOldDock = c.Dock;
                if (c.Parent != null) c.Parent.Controls.Remove(c);
                c.Dock = DockStyle.Fill;
                frame.Controls.Add(c);
                c.BringToFront();
                c.Visible = true;
                ClientSize = size;
            }

            /// <summary>Gives the content back to its former parent, hidden.</summary>
            public void ReleaseContent()
            {
                if (content == null) return;
                Control c = content;
                content = null;
                frame.Controls.Remove(c);
                c.Dock = contentOldDock;
                c.Location = contentOldLocation;
                c.Visible = contentOldVisible;
                if (contentOldParent != null && !contentOldParent.IsDisposed) contentOldParent.Controls.Add(c);
            }

            public void ShowUnder(Control editor)
            {
                Rectangle scr = Screen.FromControl(editor).WorkingArea;
                Point p = editor.PointToScreen(new Point(0, editor.Height));
                if (p.Y + Height > scr.Bottom) p.Y = Math.Max(scr.Top, editor.PointToScreen(Point.Empty).Y - Height);
                if (p.X + Width > scr.Right) p.X = Math.Max(scr.Left, scr.Right - Width);
                Location = p;
                Form ownerForm = editor.FindForm();
                if (ownerForm != null && ownerForm != this) Owner = ownerForm;
                Show();
                Activate();
            }

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == Keys.Escape && owner.ProcessPopupKey(Keys.Escape)) return true;
                return base.ProcessCmdKey(ref msg, keyData);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                if (!e.Handled && e.KeyCode == Keys.Enter && !(ActiveControl is TextBox && ((TextBox)ActiveControl).Multiline))
                    e.Handled = owner.ProcessPopupKey(Keys.Enter);
            }

            protected override void OnDeactivate(EventArgs e)
            {
                base.OnDeactivate(e);
                if (owner.popupForm == this && owner.Properties.CloseOnLostFocus && owner.Properties.CloseOnOuterMouseClick)
                    BeginInvoke(new Action(() => { if (owner.popupForm == this && !ContainsFocus) owner.ClosePopupCore(owner.AcceptOnLostFocus); }));
            }

            protected override void OnFormClosing(FormClosingEventArgs e)
            {
                if (owner.popupForm == this && e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; owner.ClosePopupCore(false); return; }
                base.OnFormClosing(e);
            }
        }

        /// <summary>Whether closing by a click outside keeps the drop-down's value (check lists: yes).</summary>
        internal virtual bool AcceptOnLostFocus { get { return false; } }
    }
}
