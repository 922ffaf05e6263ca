// Stand-in for DevExpress (DevExpress.XtraRichEdit, DevExpress.XtraRichEdit.Forms): only the document
// format enumeration is used (RepositoryItemRichTextEdit.DocumentFormat); the Forms namespace is
// imported by a file and takes nothing from it.
namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined = 0, PlainText = 1, Rtf = 2, Html = 3, OpenXml = 4, Mht = 5, WordML = 6, OpenDocument = 7 }
}

namespace DevExpress.XtraRichEdit.Forms
{
    internal static class NamespacePlaceholder { }
}
