// Двойники классов DRARARO_Utils в пространстве имен KGA_Utils: та же реализация (наследование),
// в том числе общие вложенные перечисления Consts.ProcessingStatus, Consts.CL_Types, CommonUtils.FormMode.
namespace KGA_Utils
{
    public class DBEngine : DRARARO_Utils.DBEngine
    {
        protected DBEngine() { }
    }

    public class Consts : DRARARO_Utils.Consts
    {
        protected Consts() { }
    }

    public class CommonUtils : DRARARO_Utils.CommonUtils
    {
        protected CommonUtils() { }
    }

    public class ShowMessage : DRARARO_Utils.ShowMessage
    {
        protected ShowMessage() { }
    }
}
