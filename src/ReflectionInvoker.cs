using System;
using System.Reflection;

namespace App.Dynamic
{
    internal sealed class ReflectionInvoker : Invoker
    {
        private object target;
        private string memberName;

        public ReflectionInvoker(string memberName, object target)
        {
            this.target = target;
            this.memberName = memberName;
        }

        public object Invoke(object instance, object[] args) =>
            ((Delegate)target.GetType().InvokeMember(memberName, BindingFlags.InvokeMethod, null, target, new object[] { instance })).DynamicInvoke(args);
    }
}
