// Stand-in for DevExpress (DevExpress.XtraEditors.Repository.RepositoryItem): the settings of an editor.
// Every editor's Properties is one; the grid keeps them in RepositoryItems / GridColumn.ColumnEdit and
// creates a live editor from one (CreateEditor) or asks it for a cell's text (GetDisplayText).
// Events declared here are raised by the editor that uses the item, with that editor as sender.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RepositoryItem : Component, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly FormatInfo displayFormat = new FormatInfo();
        readonly FormatInfo editFormat = new FormatInfo();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        bool readOnly, autoHeight = true;
        string nullText = "";
        DefaultBoolean allowNullInput = DefaultBoolean.Default;
        BorderStyles borderStyle = BorderStyles.Default;
        int updateCount, initCount;
        bool changedWhileLocked;

        public RepositoryItem()
        {
            appearance.Changed += (s, e) => OnPropertiesChanged();
            displayFormat.Changed += (s, e) => OnPropertiesChanged();
            editFormat.Changed += (s, e) => OnPropertiesChanged();
        }

        /// <summary>Raised when a setting changes; the editors that use this item refresh themselves.</summary>
        internal event EventHandler PropertiesChanged;

        protected internal void OnPropertiesChanged()
        {
            if (updateCount > 0 || initCount > 0) { changedWhileLocked = true; return; }
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        public string Name { get; set; } = "";

        /// <summary>The standalone editor whose Properties this is (null for items of a grid).</summary>
        [Browsable(false)]
        public BaseEdit OwnerEdit { get; internal set; }

        public bool AutoHeight { get { return autoHeight; } set { autoHeight = value; } }

        public bool ReadOnly { get { return readOnly; } set { if (readOnly == value) return; readOnly = value; OnPropertiesChanged(); } }

        /// <summary>Text shown when the value is null or DBNull.</summary>
        public virtual string NullText { get { return nullText; } set { nullText = value ?? ""; OnPropertiesChanged(); } }

        public DefaultBoolean AllowNullInput { get { return allowNullInput; } set { allowNullInput = value; } }

        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }

        public AppearanceObject Appearance { get { return appearance; } }

        public FormatInfo DisplayFormat { get { return displayFormat; } }

        public FormatInfo EditFormat { get { return editFormat; } }

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        // ---------- batching ----------

        public virtual void BeginUpdate() { updateCount++; }

        public virtual void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) FlushChanges();
        }

        public virtual void BeginInit() { initCount++; }

        public virtual void EndInit()
        {
            if (initCount > 0 && --initCount == 0) FlushChanges();
        }

        void FlushChanges()
        {
            if (updateCount > 0 || initCount > 0 || !changedWhileLocked) return;
            changedWhileLocked = false;
            OnPropertiesChanged();
        }

        internal bool IsLoading { get { return initCount > 0; } }

        // ---------- editor and display text ----------

        /// <summary>The editor class that edits values of this item.</summary>
        protected virtual BaseEdit CreateEditorInstance() { return new TextEdit(); }

        /// <summary>A new live editor that uses this item as its Properties (same object, same handlers).</summary>
        public virtual BaseEdit CreateEditor()
        {
            BaseEdit edit = CreateEditorInstance();
            edit.SetProperties(this);
            return edit;
        }

        /// <summary>The text a cell or an editor shows for editValue: NullText for null/DBNull, else
        /// DisplayFormat applied; then CustomDisplayText may replace it.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            return RaiseCustomDisplayText(editValue, GetDisplayTextCore(editValue));
        }

        /// <summary>The text before CustomDisplayText (derived items override it).</summary>
        protected virtual string GetDisplayTextCore(object editValue)
        {
            if (ValueMatch.IsNull(editValue)) return NullText;
            return DisplayFormat.GetDisplayText(editValue);
        }

        /// <summary>Text for the value while it is being edited (EditFormat).</summary>
        protected internal virtual string GetEditText(object editValue)
        {
            if (ValueMatch.IsNull(editValue)) return "";
            if (!EditFormat.IsEmpty) return EditFormat.GetDisplayText(editValue);
            return Convert.ToString(editValue, System.Globalization.CultureInfo.CurrentCulture);
        }

        internal string RaiseCustomDisplayText(object value, string text)
        {
            CustomDisplayTextEventHandler h = (CustomDisplayTextEventHandler)Events[customDisplayTextKey];
            if (h == null) return text;
            var e = new CustomDisplayTextEventArgs(value, text);
            h((object)OwnerEdit ?? this, e);
            return e.DisplayText ?? "";
        }

        // ---------- events (raised by the editor using this item, sender = that editor) ----------

        static readonly object editValueChangedKey = new object(), editValueChangingKey = new object(),
            customDisplayTextKey = new object(), parseEditValueKey = new object(), keyDownKey = new object(),
            leaveKey = new object(), validatingKey = new object();

        public event EventHandler EditValueChanged { add { Events.AddHandler(editValueChangedKey, value); } remove { Events.RemoveHandler(editValueChangedKey, value); } }
        public event ChangingEventHandler EditValueChanging { add { Events.AddHandler(editValueChangingKey, value); } remove { Events.RemoveHandler(editValueChangingKey, value); } }
        public event CustomDisplayTextEventHandler CustomDisplayText { add { Events.AddHandler(customDisplayTextKey, value); } remove { Events.RemoveHandler(customDisplayTextKey, value); } }
        public event ConvertEditValueEventHandler ParseEditValue { add { Events.AddHandler(parseEditValueKey, value); } remove { Events.RemoveHandler(parseEditValueKey, value); } }
        public event KeyEventHandler KeyDown { add { Events.AddHandler(keyDownKey, value); } remove { Events.RemoveHandler(keyDownKey, value); } }
        public event EventHandler Leave { add { Events.AddHandler(leaveKey, value); } remove { Events.RemoveHandler(leaveKey, value); } }
        public event CancelEventHandler Validating { add { Events.AddHandler(validatingKey, value); } remove { Events.RemoveHandler(validatingKey, value); } }

        internal void RaiseEditValueChanged(object sender, EventArgs e) { ((EventHandler)Events[editValueChangedKey])?.Invoke(sender, e); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { ((ChangingEventHandler)Events[editValueChangingKey])?.Invoke(sender, e); }
        internal void RaiseParseEditValue(object sender, ConvertEditValueEventArgs e) { ((ConvertEditValueEventHandler)Events[parseEditValueKey])?.Invoke(sender, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { ((KeyEventHandler)Events[keyDownKey])?.Invoke(sender, e); }
        internal void RaiseLeave(object sender, EventArgs e) { ((EventHandler)Events[leaveKey])?.Invoke(sender, e); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { ((CancelEventHandler)Events[validatingKey])?.Invoke(sender, e); }

        /// <summary>True when null may be entered (AllowNullInput True, or Default for editors that allow it).</summary>
        internal bool NullAllowed(bool byDefault)
        {
            return allowNullInput == DefaultBoolean.True || (allowNullInput == DefaultBoolean.Default && byDefault);
        }
    }
}
