// Stand-in for DevExpress (DevExpress.Utils): the enumerations of the DevExpress utility namespace
// that GarveVel uses. Values follow the DevExpress names; the stand-in maps them onto WinForms settings.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { True = 0, False = 1, Default = 2 }

    public enum HorzAlignment { Default = 0, Near = 1, Center = 2, Far = 3 }

    public enum VertAlignment { Default = 0, Top = 1, Center = 2, Bottom = 3 }

    public enum WordWrap { Default = 0, Wrap = 1, NoWrap = 2 }

    public enum FormatType { None = 0, Numeric = 1, DateTime = 2, Custom = 3 }

    public enum EditorShowMode { Default = 0, MouseDown = 1, MouseUp = 2, Click = 3, MouseDownFocused = 4 }
}
