// Stand-in for DevExpress (DevExpress.Utils): AppearanceObject and its option bags.
// An appearance holds colours, font and text options; setting a colour or the font also switches on
// the matching Options.UseXxx flag, as DevExpress does. Owners (editors, panels, grid) read them back.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Only six flags are kept here. DevExpress's AppearanceOptions also has UseImage, which this
    /// stub does not declare.
    /// </summary>
    public class AppearanceOptions
    {
        bool useBackColor, useForeColor, useFont, useBorderColor, useTextOptions, highPriority;
        internal event EventHandler Changed;
        void Raise() { Changed?.Invoke(this, EventArgs.Empty); }

        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; Raise(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; Raise(); } }
        public bool UseFont { get { return useFont; } set { useFont = value; Raise(); } }
        public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; Raise(); } }
        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; Raise(); } }
        public bool HighPriority { get { return highPriority; } set { highPriority = value; Raise(); } }

        public void Assign(AppearanceOptions src)
        {
            if (src == null) return;
            useBackColor = src.useBackColor; useForeColor = src.useForeColor; useFont = src.useFont;
            useBorderColor = src.useBorderColor; useTextOptions = src.useTextOptions; highPriority = src.highPriority;
            Raise();
        }
    }

    /// <summary>
    /// Only horizontal and vertical alignment and word wrap are kept here. DevExpress's TextOptions
    /// also carries Trimming and HotkeyPrefix, which this stub does not declare.
    /// </summary>
    public class TextOptions
    {
        HorzAlignment hAlignment;
        VertAlignment vAlignment;
        WordWrap wordWrap;
        internal event EventHandler Changed;
        void Raise() { Changed?.Invoke(this, EventArgs.Empty); }

        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; Raise(); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; Raise(); } }
        public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; Raise(); } }

        public void Assign(TextOptions src)
        {
            if (src == null) return;
            hAlignment = src.hAlignment; vAlignment = src.vAlignment; wordWrap = src.wordWrap;
            Raise();
        }

        /// <summary>The System.Drawing alignment that HAlignment/VAlignment stand for (Default = near/centre).</summary>
        internal ContentAlignment ToContentAlignment(HorzAlignment defH = HorzAlignment.Near, VertAlignment defV = VertAlignment.Center)
        {
            HorzAlignment h = hAlignment == HorzAlignment.Default ? defH : hAlignment;
            VertAlignment v = vAlignment == VertAlignment.Default ? defV : vAlignment;
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
            ContentAlignment[,] map = {
                { ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight },
                { ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight },
                { ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight } };
            return map[row, col];
        }

        internal HorizontalAlignment ToHorizontalAlignment(HorzAlignment def = HorzAlignment.Near)
        {
            HorzAlignment h = hAlignment == HorzAlignment.Default ? def : hAlignment;
            return h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }
    }

    public class AppearanceObject
    {
        Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        Font font;
        readonly AppearanceOptions options = new AppearanceOptions();
        readonly TextOptions textOptions = new TextOptions();

        /// <summary>Raised when any value of this appearance changes (the owner re-applies it).</summary>
        public event EventHandler Changed;

        public AppearanceObject()
        {
            options.Changed += (s, e) => OnChanged();
            textOptions.Changed += (s, e) => OnChanged();
        }

        protected virtual void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public Color BackColor { get { return backColor; } set { backColor = value; options.UseBackColor = !value.IsEmpty; } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; options.UseForeColor = !value.IsEmpty; } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; options.UseBorderColor = !value.IsEmpty; } }

        /// <summary>The font; when none was set, the default control font (never null, code derives fonts from it).</summary>
        public Font Font
        {
            get { return font ?? Control.DefaultFont; }
            set { font = value; options.UseFont = value != null; }
        }

        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }

        public virtual void Assign(AppearanceObject src)
        {
            if (src == null) return;
            backColor = src.backColor; backColor2 = src.backColor2; foreColor = src.foreColor; borderColor = src.borderColor;
            font = src.font;
            options.Assign(src.options);
            textOptions.Assign(src.textOptions);
        }

        /// <summary>Font set explicitly (and enabled), else null.</summary>
        internal Font FontOrNull { get { return options.UseFont ? font : null; } }
    }

    /// <summary>AppearanceObject in its designer-serializable form (editor buttons use it).</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
        public SerializableAppearanceObject() { }
    }
}
