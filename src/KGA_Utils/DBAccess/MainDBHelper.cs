namespace KGA_Utils.DBAccess
{
    /// <summary>
    /// The KGA library's data helper: the same helper as DRARARO_Utils.DBAccess.MainDBHelper (one
    /// database; KGA_Utils.Consts.ProcessingStatus is the DRARARO_Utils enum).
    /// </summary>
    public class MainDBHelper : DRARARO_Utils.DBAccess.MainDBHelper
    {
        public MainDBHelper()
        {
        }

        public MainDBHelper(DRARARO_Utils.DBAccess.Main ds)
            : base(ds)
        {
        }
    }
}
