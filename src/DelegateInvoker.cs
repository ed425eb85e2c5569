using System;

namespace App.Dynamic
{
    internal sealed class DelegateInvoker : Invoker
    {
        private Delegate target;

        public DelegateInvoker(Delegate target) => this.target = target;

        public object Invoke(object instance, object[] args) => target.DynamicInvoke(args);
    }
}
