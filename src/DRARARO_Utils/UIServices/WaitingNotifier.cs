namespace DRARARO_Utils.UIServices
{
    /// <summary>Окно ожидания, вызываемое из кода напрямую: OnEntry(null) показывает его, OnExit(null) убирает.</summary>
    public class WaitingNotifier : LongAction
    {
        public WaitingNotifier(string caption, bool showWaitForm)
            : base(caption, showWaitForm)
        {
        }
    }
}
