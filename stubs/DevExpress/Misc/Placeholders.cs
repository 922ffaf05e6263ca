// Stand-in for DevExpress: namespaces that GarveVel's files import without using any type from them.
// Each holds only an internal placeholder so that the using directives compile.
namespace DevExpress.XtraReports.UI { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraSplashScreen { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraLayout.Customization { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Filtering { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Validating { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Text { internal static class NamespacePlaceholder { } }
