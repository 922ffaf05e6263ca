// Stand-in for DevExpress (DevExpress.XtraEditors.BaseEdit): the base of every DevExpress editor.
// A BaseEdit is a Control that hosts one inner System.Windows.Forms control (TextBox, CheckBox, ...).
// Its settings live in Properties (a RepositoryItem); its events EditValueChanged, EditValueChanging,
// CustomDisplayText ... are stored on Properties, as in DevExpress, so that an editor created by the
// grid from a shared RepositoryItem raises the item's handlers with the live editor as sender.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    [ToolboxItem(false)]
    public class BaseEdit : Control
    {
        RepositoryItem properties;
        object editValue;
        string toolTip = "";
        Control innerControl;
        internal static readonly ToolTip SharedToolTip = new ToolTip();

        public BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, true);
            properties = CreateRepositoryItem();
            AttachProperties(properties);
        }

        protected override Size DefaultSize { get { return new Size(100, 20); } }

        /// <summary>Creates this editor's own settings object (each editor overrides it with its item type).</summary>
        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

        /// <summary>The editor's settings. Editors hide it with their typed RepositoryItem.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties { get { return properties; } }

        /// <summary>Makes item this editor's settings (the grid's in-place editors share their column's item).</summary>
        internal void SetProperties(RepositoryItem item)
        {
            if (item == null || item == properties) return;
            properties.PropertiesChanged -= OnPropertiesChangedHandler;
            properties = item;
            AttachProperties(item);
            OnPropertiesChanged();
        }

        void AttachProperties(RepositoryItem item)
        {
            if (item.OwnerEdit == null) item.OwnerEdit = this;
            item.PropertiesChanged += OnPropertiesChangedHandler;
        }

        void OnPropertiesChangedHandler(object sender, EventArgs e)
        {
            if (IsDisposed) return;
            OnPropertiesChanged();
        }

        /// <summary>Re-applies Properties (read-only state, appearance, items, display text).</summary>
        protected virtual void OnPropertiesChanged()
        {
            ApplyAppearance();
            UpdateDisplay();
        }

        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        // ---------- the inner control ----------

        /// <summary>The System.Windows.Forms control that shows and edits the value.</summary>
        protected Control InnerControl
        {
            get { return innerControl; }
            set
            {
                if (innerControl == value) return;
                if (innerControl != null) { Controls.Remove(innerControl); UnhookInner(innerControl); }
                innerControl = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Controls.Add(value);
                    HookInner(value);
                    ApplyToolTip();
                }
            }
        }

        void HookInner(Control c)
        {
            c.SizeChanged += InnerSizeChanged;
            c.KeyDown += InnerKeyDown;
            c.KeyUp += InnerKeyUp;
            c.KeyPress += InnerKeyPress;
            c.Click += InnerClick;
            c.DoubleClick += InnerDoubleClick;
            c.MouseHover += InnerMouseHover;
            c.MouseDown += InnerMouseDown;
            c.MouseUp += InnerMouseUp;
        }

        void UnhookInner(Control c)
        {
            c.SizeChanged -= InnerSizeChanged;
            c.KeyDown -= InnerKeyDown;
            c.KeyUp -= InnerKeyUp;
            c.KeyPress -= InnerKeyPress;
            c.Click -= InnerClick;
            c.DoubleClick -= InnerDoubleClick;
            c.MouseHover -= InnerMouseHover;
            c.MouseDown -= InnerMouseDown;
            c.MouseUp -= InnerMouseUp;
        }

        /// <summary>Mono gives a multi-line TextBox created inside a not yet shown parent the height of a
        /// single line; the inner control is put back to fill the editor.</summary>
        void InnerSizeChanged(object s, EventArgs e)
        {
            var box = s as TextBox;
            if (box == null || !box.Multiline || box.Dock != DockStyle.Fill || box.Size == ClientSize || !IsHandleCreated || fixingInner) return;
            fixingInner = true;
            BeginInvoke(new Action(() =>
            {
                if (!box.IsDisposed && box.Size != ClientSize) box.Bounds = ClientRectangle;
                fixingInner = false;
            }));
        }

        bool fixingInner;

        void InnerKeyDown(object s, KeyEventArgs e) { OnKeyDown(e); }
        void InnerKeyUp(object s, KeyEventArgs e) { OnKeyUp(e); }
        void InnerKeyPress(object s, KeyPressEventArgs e) { OnKeyPress(e); }
        void InnerClick(object s, EventArgs e) { OnClick(e); }
        void InnerDoubleClick(object s, EventArgs e) { OnDoubleClick(e); }
        void InnerMouseHover(object s, EventArgs e) { OnMouseHover(e); }
        void InnerMouseDown(object s, MouseEventArgs e) { OnMouseDown(TranslateMouse(s, e)); }
        void InnerMouseUp(object s, MouseEventArgs e) { OnMouseUp(TranslateMouse(s, e)); }

        MouseEventArgs TranslateMouse(object s, MouseEventArgs e)
        {
            Control c = s as Control;
            if (c == null || c == this) return e;
            Point p = PointToClient(c.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (innerControl != null && innerControl.CanFocus) innerControl.Focus();
        }

        // ---------- value ----------

        /// <summary>The editor's value. Setting it raises EditValueChanging (which may cancel) and EditValueChanged.</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValueCore(value, false); }
        }

        /// <summary>Changes the value; fromUser marks a change made through the editor's UI (sets IsModified).
        /// Returns false when EditValueChanging cancelled it.</summary>
        protected internal bool SetEditValueCore(object value, bool fromUser)
        {
            value = NormalizeEditValue(value);
            if (SameEditValue(editValue, value))
            {
                if (!fromUser) UpdateDisplay();
                return true;
            }
            var args = new ChangingEventArgs(value);
            OnEditValueChanging(args);
            if (args.Cancel)
            {
                UpdateDisplay();
                return false;
            }
            editValue = args.NewValue;
            IsModified = fromUser;
            UpdateDisplay();
            OnEditValueChanged(EventArgs.Empty);
            return true;
        }

        /// <summary>Puts a value into the editor without EditValueChanging/EditValueChanged (the grid loads a
        /// cell's value into its in-place editor this way; only the user's changes raise the events).</summary>
        internal void LoadEditValue(object value)
        {
            editValue = NormalizeEditValue(value);
            IsModified = false;
            OnEditValueLoaded();
            UpdateDisplay();
        }

        /// <summary>Called after LoadEditValue (editors that track derived state refresh it).</summary>
        internal virtual void OnEditValueLoaded() { }

        /// <summary>Converts a value to the form this editor keeps (e.g. SpinEdit: decimal).</summary>
        protected virtual object NormalizeEditValue(object value) { return value; }

        static bool SameEditValue(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (a.GetType() != b.GetType()) return false;
            return a.Equals(b);
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e) { Properties.RaiseEditValueChanging(this, e); }
        protected virtual void OnEditValueChanged(EventArgs e) { Properties.RaiseEditValueChanged(this, e); }

        [Browsable(false)]
        public virtual bool IsModified { get; set; }

        /// <summary>Refreshes the inner control from EditValue (derived editors override it).</summary>
        protected internal virtual void UpdateDisplay() { Invalidate(); }

        /// <summary>The text the editor shows for its value: Properties.GetDisplayText, then the editor's CustomDisplayText.</summary>
        protected internal virtual string GetDisplayText() { return Properties.GetDisplayText(EditValue); }

        public override string Text
        {
            get { return GetTextCore(); }
            set { SetTextCore(value); }
        }

        protected virtual string GetTextCore() { return GetDisplayText(); }
        protected virtual void SetTextCore(string value) { EditValue = value; }

        // ---------- state ----------

        [DefaultValue(false)]
        public virtual bool ReadOnly
        {
            get { return Properties.ReadOnly; }
            set { Properties.ReadOnly = value; }
        }

        /// <summary>Enter moves the focus to the next control in tab order.</summary>
        [DefaultValue(false)]
        public bool EnterMoveNextControl { get; set; }

        /// <summary>Text shown in a tooltip while the mouse rests on the editor.</summary>
        [DefaultValue("")]
        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value ?? ""; ApplyToolTip(); }
        }

        void ApplyToolTip()
        {
            SharedToolTip.SetToolTip(this, toolTip);
            if (innerControl != null) SharedToolTip.SetToolTip(innerControl, toolTip);
        }

        /// <summary>The manager that shows the editor's context menus (a BarManager).</summary>
        public IDXMenuManager MenuManager { get; set; }

        /// <summary>A LayoutControl or style controller whose style the editor would share; kept, no effect.</summary>
        public object StyleController { get; set; }

        public ErrorIconAlignment ErrorIconAlignment { get; set; } = ErrorIconAlignment.MiddleRight;

        /// <summary>Applies Properties.Appearance (colours, font) to the inner control.</summary>
        protected virtual void ApplyAppearance()
        {
            if (innerControl == null) return;
            AppearanceObject a = Properties.Appearance;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) innerControl.BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) innerControl.ForeColor = a.ForeColor;
            Font f = a.FontOrNull;
            if (f != null) innerControl.Font = f;
        }

        // ---------- events stored on Properties ----------

        public event EventHandler EditValueChanged
        {
            add { Properties.EditValueChanged += value; }
            remove { Properties.EditValueChanged -= value; }
        }

        public event ChangingEventHandler EditValueChanging
        {
            add { Properties.EditValueChanging += value; }
            remove { Properties.EditValueChanging -= value; }
        }

        public event CustomDisplayTextEventHandler CustomDisplayText
        {
            add { Properties.CustomDisplayText += value; }
            remove { Properties.CustomDisplayText -= value; }
        }

        // Control events also raised on Properties with this editor as sender.
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled) Properties.RaiseKeyDown(this, e);
            if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Control && !e.Alt && AllowEnterMove())
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                MoveFocusOut(!e.Shift);
            }
        }

        /// <summary>Moves the focus to the next (previous) control in tab order outside this editor.</summary>
        internal void MoveFocusOut(bool forward)
        {
            Control top = (Control)FindForm() ?? Parent;
            if (top == null) return;
            Control from = this;
            for (int guard = 0; guard < 64; guard++)
            {
                Control next = top.GetNextControl(from, forward);
                if (next == null) { next = top.GetNextControl(null, forward); if (next == null) return; }
                from = next;
                if (IsInside(next) || next == this) continue;
                if (next.CanSelect && next.TabStop && IsShown(next)) { next.Select(); return; }
            }
        }

        bool IsInside(Control c)
        {
            for (Control p = c.Parent; p != null; p = p.Parent) if (p == this) return true;
            return false;
        }

        static bool IsShown(Control c)
        {
            for (Control p = c; p != null; p = p.Parent) if (!p.Visible || !p.Enabled) return false;
            return true;
        }

        /// <summary>False while Enter belongs to the editor itself (a multi-line memo, an open popup).</summary>
        protected virtual bool AllowEnterMove() { return true; }

        bool entered;

        /// <summary>Enter once when the focus comes into the editor (itself or its inner control).</summary>
        protected override void OnEnter(EventArgs e)
        {
            if (entered) return;
            entered = true;
            base.OnEnter(e);
        }

        /// <summary>Leave once when the focus goes out of the editor (not when it moves to the inner control).</summary>
        protected override void OnLeave(EventArgs e)
        {
            if (!entered || FocusStaysInside()) return;
            entered = false;
            base.OnLeave(e);
            Properties.RaiseLeave(this, e);
        }

        bool FocusStaysInside()
        {
            Form f = FindForm();
            Control active = f != null ? f.ActiveControl : null;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null && active != this)
                active = ((ContainerControl)active).ActiveControl;
            for (Control c = active; c != null; c = c.Parent) if (c == this) return true;
            return false;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!e.Cancel) Properties.RaiseValidating(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                properties.PropertiesChanged -= OnPropertiesChangedHandler;
                if (properties.OwnerEdit == this) properties.OwnerEdit = null;
            }
            base.Dispose(disposing);
        }
    }
}
