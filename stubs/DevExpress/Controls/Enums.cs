// Stand-in for DevExpress (DevExpress.XtraEditors.Controls): enumerations of the editors' settings.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default = 0, NoBorder = 1, Simple = 2, Flat = 3, HotFlat = 4, UltraFlat = 5, Style3D = 6, Office2003 = 7 }

    public enum ButtonPredefines { Glyph = 0, Close = 1, Right = 2, Left = 3, Up = 4, Down = 5, Ellipsis = 6, Combo = 7, SpinUp = 8, SpinDown = 9, SpinRight = 10, SpinLeft = 11, OK = 12, Delete = 13, Undo = 14, Redo = 15, Plus = 16, Minus = 17, DropDown = 18, Search = 19, Clear = 20 }

    public enum EditValueChangedFiringMode { Default = 0, Buffered = 1 }

    public enum TextEditStyles { Standard = 0, DisableTextEditor = 1, HideTextEditor = 2 }

    public enum PictureSizeMode { Clip = 0, Stretch = 1, Zoom = 2, Squeeze = 3, StretchHorizontal = 4, StretchVertical = 5 }

    public enum ShowDropDown { SingleClick = 0, DoubleClick = 1, Never = 2 }
}
