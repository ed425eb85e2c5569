/*
 * Builds a dynamic method that passes its own arguments straight to a method found by reflection
 * on a member's declaring type. The member's static flag decides whether the declaring type is
 * added as a leading receiver argument, and its virtual flag chooses callvirt or call. Emit also
 * leaves the return type and the exposed parameter types in public fields for the caller to read
 * afterwards.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace App.Dynamic
{
    internal sealed class MethodEmitter
    {
        private Module module;
        public Type ReturnType;
        public Type[] ParameterTypes;

        public MethodEmitter(Module module) => this.module = module;

        public DynamicMethod Emit(ExtendedMember member)
        {
            Type declaringType = member.Descriptor.Type;
            Type[] parameterTypes = member.Parameters.Select(p => p.Type).ToArray();
            // The lookup needs an exact match on the parameter types and searches public,
            // non-public, instance and static methods.
            MethodInfo callee = declaringType.GetMethod(member.Name,
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, parameterTypes, null);
            // For an instance member with parameters (int) on type T, the arguments become (T,
            // int), so argument 0 is the receiver.
            Type[] arguments = member.IsStatic ? parameterTypes : new[] { declaringType }.Concat(parameterTypes).ToArray();
            ReturnType = member.ReturnDescriptor.Type;
            // Hidden members report the full argument list, receiver included; others report only
            // the declared parameters.
            ParameterTypes = member.IsHidden ? arguments : parameterTypes;
            var method = new DynamicMethod(member.Name, ReturnType, arguments, module, true);
            ILGenerator il = method.GetILGenerator();
            for (int i = 0; i < arguments.Length; i++)
                il.Emit(OpCodes.Ldarg, i);
            il.Emit(member.IsVirtual ? OpCodes.Callvirt : OpCodes.Call, callee);
            il.Emit(OpCodes.Ret);
            return method;
        }
    }
}
