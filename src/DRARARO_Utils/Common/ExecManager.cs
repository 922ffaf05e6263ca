using System;
using System.Linq;
using AppContext = DRARARO_Utils.CommonServices.AppContext;

namespace DRARARO_Utils.Common
{
    /// <summary>Выполнение кода только в указанных вариантах приложения.</summary>
    public static class ExecManager
    {
        /// <summary>Выполняет action, если текущий вариант приложения (AppContext.Current.AppType) входит в appTypes.</summary>
        public static void ExecuteCode(Action action, params Consts.AppType[] appTypes)
        {
            if (action == null || appTypes == null) return;
            if (appTypes.Contains(AppContext.Current.AppType))
                action();
        }
    }
}
