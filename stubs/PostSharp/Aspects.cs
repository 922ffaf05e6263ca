// Stand-in for PostSharp: the aspect base types only. There is no weaving here, so an
// aspect attribute on a method does nothing unless the code calls OnEntry/OnExit itself.
using System;

namespace PostSharp.Aspects
{
    public class MethodExecutionArgs : EventArgs
    {
        public object Instance { get; set; }
        public Exception Exception { get; set; }
        public object ReturnValue { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Constructor, AllowMultiple = true)]
    public abstract class OnMethodBoundaryAspect : Attribute
    {
        public virtual void OnEntry(MethodExecutionArgs args) { }
        public virtual void OnExit(MethodExecutionArgs args) { }
        public virtual void OnSuccess(MethodExecutionArgs args) { }
        public virtual void OnException(MethodExecutionArgs args) { }
    }
}

namespace PostSharp.AuditLogger.Core
{
    internal static class NamespacePlaceholder { }
}
