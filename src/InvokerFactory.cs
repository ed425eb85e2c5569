namespace App.Dynamic
{
    internal sealed class InvokerFactory
    {
        internal static Invoker CreateInvoker(ModuleContext context, ExtendedMember member)
        {
            var emitter = new MethodEmitter(context.Module);
            var method = emitter.Emit(member);
            var delegateType = context.GetDelegateType(method.Name, emitter.ReturnType, emitter.ParameterTypes);
            if (member.IsHidden)
                return new DelegateInvoker(method.CreateDelegate(delegateType));
            var target = context.CreateTarget(method, delegateType);
            return new ReflectionInvoker(method.Name, target);
        }
    }
}
