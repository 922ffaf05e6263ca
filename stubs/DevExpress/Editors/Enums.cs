// Stand-in for DevExpress (DevExpress.XtraEditors and DevExpress.XtraEditors.Mask): editor enumerations.
namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default = 0, None = 1, Horizontal = 2, Vertical = 3 }

    public enum ImageLocation { Default = 0, TopCenter = 1, TopLeft = 2, TopRight = 3, MiddleCenter = 4, MiddleLeft = 5, MiddleRight = 6, BottomCenter = 7, BottomLeft = 8, BottomRight = 9 }

    public enum DropDownArrowStyle { Default = 0, SplitButton = 1, Show = 2, Hide = 3 }

    public enum FindMode { Default = 0, Always = 1, FindClick = 2 }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None = 0, DateTime = 1, DateTimeAdvancingCaret = 2, Numeric = 3, RegEx = 4, Regular = 5, Simple = 6, Custom = 7 }

    /// <summary>The input mask of a text editor (Properties.Mask).</summary>
    public class MaskProperties
    {
        /// <summary>
        /// This stub has only these four settings; the DevExpress MaskProperties also has others,
        /// such as ShowPlaceHolders, SaveLiteral and IgnoreMaskBlank.
        /// </summary>
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public char PlaceHolder { get; set; } = '_';
    }
}
