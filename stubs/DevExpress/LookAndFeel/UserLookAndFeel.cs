// Stand-in for DevExpress (DevExpress.LookAndFeel): skins and paint styles. The stand-in paints with
// plain System.Windows.Forms, so these settings are kept but have no visual effect.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat = 0, UltraFlat = 1, Style3D = 2, Office2003 = 3, Skin = 4 }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get; set; } = "";
    }
}
