// Stand-in for DevExpress (DevExpress.XtraEditors data navigator): the embedded navigator of a
// GridControl (EmbeddedNavigator) — a strip of buttons First … Last, Append, Remove, Edit, EndEdit,
// CancelEdit and a "record N of M" text, built on a ToolStrip. A click raises ButtonClick
// (e.Button.ButtonType, e.Handled); when no handler sets Handled, the grid runs the button's action
// (Append adds a row, Remove deletes the focused row ...). Buttons.DoClick simulates a click.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonType
    {
        Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit
    }

    public enum NavigatorButtonsTextLocation { None, Center, End, Begin }

    public class NavigatorButtonBase
    {
        bool enabled = true, visible = true;
        string hint;
        internal ControlNavigatorButtons owner;

        internal NavigatorButtonBase(NavigatorButtonType type, string hint)
        {
            ButtonType = type;
            this.hint = hint;
        }

        public NavigatorButtonType ButtonType { get; private set; }

        /// <summary>False disables the button (it is also disabled while its action is not possible).</summary>
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }

        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        internal string Hint { get { return hint; } }

        void Changed() { if (owner != null) owner.OnButtonChanged(); }
    }

    public class NavigatorButton : NavigatorButtonBase
    {
        internal NavigatorButton(NavigatorButtonType type, string hint) : base(type, hint) { }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButtonBase button) { Button = button; }
        public NavigatorButtonBase Button { get; private set; }
        /// <summary>True stops the navigator's own action for the button.</summary>
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    public class ControlNavigatorButtons
    {
        readonly ControlNavigator navigator;
        readonly List<NavigatorButton> all = new List<NavigatorButton>();

        internal ControlNavigatorButtons(ControlNavigator navigator)
        {
            this.navigator = navigator;
            // The hints here are fixed Russian strings, while DevExpress takes them from its
            // localization mechanism.
            First = Make(NavigatorButtonType.First, "Первая запись");
            PrevPage = Make(NavigatorButtonType.PrevPage, "Предыдущая страница");
            Prev = Make(NavigatorButtonType.Prev, "Предыдущая запись");
            Next = Make(NavigatorButtonType.Next, "Следующая запись");
            NextPage = Make(NavigatorButtonType.NextPage, "Следующая страница");
            Last = Make(NavigatorButtonType.Last, "Последняя запись");
            Append = Make(NavigatorButtonType.Append, "Добавить");
            Remove = Make(NavigatorButtonType.Remove, "Удалить");
            Edit = Make(NavigatorButtonType.Edit, "Изменить");
            EndEdit = Make(NavigatorButtonType.EndEdit, "Сохранить изменения");
            CancelEdit = Make(NavigatorButtonType.CancelEdit, "Отменить изменения");
        }

        NavigatorButton Make(NavigatorButtonType type, string hint)
        {
            var b = new NavigatorButton(type, hint) { owner = this };
            all.Add(b);
            return b;
        }

        internal IList<NavigatorButton> All { get { return all; } }

        public NavigatorButton First { get; private set; }
        public NavigatorButton PrevPage { get; private set; }
        public NavigatorButton Prev { get; private set; }
        public NavigatorButton Next { get; private set; }
        public NavigatorButton NextPage { get; private set; }
        public NavigatorButton Last { get; private set; }
        public NavigatorButton Append { get; private set; }
        public NavigatorButton Remove { get; private set; }
        public NavigatorButton Edit { get; private set; }
        public NavigatorButton EndEdit { get; private set; }
        public NavigatorButton CancelEdit { get; private set; }

        public NavigatorButton ButtonByButtonType(NavigatorButtonType type) { return all.Find(b => b.ButtonType == type); }

        /// <summary>Clicks the button as the user would: ButtonClick, then its action unless handled.</summary>
        public void DoClick(NavigatorButtonBase button)
        {
            if (button == null || !button.Enabled) return;
            navigator.PerformClick(button);
        }

        internal void OnButtonChanged() { navigator.UpdateButtons(); }
    }

    /// <summary>A record navigator: buttons that move through, add, remove and edit the records of its owner.</summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class ControlNavigator : Control
    {
        readonly ToolStrip strip;
        readonly ControlNavigatorButtons buttons;
        readonly Dictionary<NavigatorButtonBase, ToolStripButton> items = new Dictionary<NavigatorButtonBase, ToolStripButton>();
        readonly ToolStripLabel recordLabel;
        NavigatorButtonsTextLocation textLocation = NavigatorButtonsTextLocation.Center;
        /// <summary>
        /// The record text format is a fixed constant in this stub, whereas DevExpress lets it be
        /// changed through the navigator's TextStringFormat property.
        /// </summary>
        const string textStringFormat = "Запись {0} из {1}";

        /// <summary>Runs a button's own action; returns whether it is possible now (for the enabled state).</summary>
        internal Action<NavigatorButtonType> DefaultAction;
        internal Func<NavigatorButtonType, bool> CanExecute;
        internal Func<Tuple<int, int>> Position;

        public ControlNavigator()
        {
            buttons = new ControlNavigatorButtons(this);
            strip = new ToolStrip
            {
                Dock = DockStyle.Fill,
                GripStyle = ToolStripGripStyle.Hidden,
                RenderMode = ToolStripRenderMode.System,
                CanOverflow = false,
                Padding = new Padding(1, 0, 1, 0)
            };
            foreach (NavigatorButton b in buttons.All)
            {
                var item = new ToolStripButton(Glyph(b.ButtonType))
                {
                    DisplayStyle = ToolStripItemDisplayStyle.Text,
                    ToolTipText = b.Hint,
                    AutoSize = false,
                    Size = new Size(22, 18),
                    Tag = b
                };
                NavigatorButton captured = b;
                item.Click += (s, e) => PerformClick(captured);
                items[b] = item;
                strip.Items.Add(item);
                if (b.ButtonType == NavigatorButtonType.Last)
                {
                    // separators group: moving | editing
                    strip.Items.Add(new ToolStripSeparator());
                }
            }
            recordLabel = new ToolStripLabel { Alignment = ToolStripItemAlignment.Left };
            // The record text is always inserted after the First, PrevPage and Prev buttons. In
            // this stub TextLocation only shows it or hides it (None), so Begin and End do not
            // move it to the ends of the strip as they do in DevExpress.
            strip.Items.Insert(3, recordLabel);
            Controls.Add(strip);
            Height = 22;
            UpdateButtons();
        }

        static string Glyph(NavigatorButtonType t)
        {
            switch (t)
            {
                case NavigatorButtonType.First: return "|<";
                case NavigatorButtonType.PrevPage: return "<<";
                case NavigatorButtonType.Prev: return "<";
                case NavigatorButtonType.Next: return ">";
                case NavigatorButtonType.NextPage: return ">>";
                case NavigatorButtonType.Last: return ">|";
                case NavigatorButtonType.Append: return "+";
                case NavigatorButtonType.Remove: return "-";
                case NavigatorButtonType.Edit: return "✎";
                case NavigatorButtonType.EndEdit: return "✓";
                case NavigatorButtonType.CancelEdit: return "✗";
                default: return "?";
            }
        }

        public ControlNavigatorButtons Buttons { get { return buttons; } }

        /// <summary>Where the "record N of M" text stands; None hides it.</summary>
        public NavigatorButtonsTextLocation TextLocation
        {
            get { return textLocation; }
            set { textLocation = value; UpdateButtons(); }
        }

        public event NavigatorButtonClickEventHandler ButtonClick;

        internal void PerformClick(NavigatorButtonBase button)
        {
            var e = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(this, e);
            if (!e.Handled && DefaultAction != null) DefaultAction(button.ButtonType);
            UpdateButtons();
        }

        /// <summary>Re-reads the buttons' visibility and enabled state and the record text.</summary>
        internal void UpdateButtons()
        {
            if (strip == null) return;
            foreach (var kv in items)
            {
                kv.Value.Visible = kv.Key.Visible;
                bool possible = CanExecute == null || CanExecute(kv.Key.ButtonType);
                kv.Value.Enabled = kv.Key.Enabled && possible;
                kv.Value.ToolTipText = kv.Key.Hint;
            }
            if (recordLabel != null)
            {
                recordLabel.Visible = textLocation != NavigatorButtonsTextLocation.None;
                Tuple<int, int> p = Position != null ? Position() : Tuple.Create(0, 0);
                try { recordLabel.Text = string.Format(textStringFormat, p.Item1, p.Item2); }
                catch (FormatException) { recordLabel.Text = p.Item1 + " / " + p.Item2; }
            }
        }
    }
}
