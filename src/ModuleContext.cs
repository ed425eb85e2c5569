/*
 * Owns one run-only dynamic module and makes types inside it. GetDelegateType ignores its name and
 * asks Expression.GetDelegateType for a delegate type that takes the given parameters and returns
 * the given type. CreateTarget defines a new public type with a public Method field and a method
 * of the dynamic method's name. That method turns the stored MethodInfo into a delegate bound to
 * its object argument. CreateTarget then creates an instance of the type and stores the dynamic
 * method in its field.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;

namespace App.Dynamic
{
    internal sealed class ModuleContext
    {
        public ModuleBuilder Module;
        private int targets;

        public ModuleContext()
        {
            var name = new AssemblyName("App.Dynamic.Emitted");
            Module = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Run).DefineDynamicModule(name.Name);
        }

        public Type GetDelegateType(string name, Type returnType, Type[] parameterTypes) =>
            Expression.GetDelegateType(parameterTypes.Concat(new[] { returnType }).ToArray());

        // An object of a type made here, whose method of the same name binds the emitted method to an instance.
        public object CreateTarget(DynamicMethod method, Type delegateType)
        {
            // The prefix increment makes each name unique: the first target for Foo is FooTarget1
            // and the second is FooTarget2, so the module never receives a repeated type name.
            TypeBuilder builder = Module.DefineType(method.Name + "Target" + ++targets, TypeAttributes.Public);
            FieldBuilder field = builder.DefineField("Method", typeof(MethodInfo), FieldAttributes.Public);
            ILGenerator il = builder.DefineMethod(method.Name, MethodAttributes.Public, delegateType, new[] { typeof(object) }).GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldfld, field);
            il.Emit(OpCodes.Ldtoken, delegateType);
            // This turns the delegate type's token back into the Type object that CreateDelegate
            // expects.
            il.Emit(OpCodes.Call, typeof(Type).GetMethod("GetTypeFromHandle"));
            il.Emit(OpCodes.Ldarg_1);
            // This overload binds the object argument as the delegate's first parameter, which is
            // the receiver of an instance method.
            il.Emit(OpCodes.Callvirt, typeof(MethodInfo).GetMethod("CreateDelegate", new[] { typeof(Type), typeof(object) }));
            il.Emit(OpCodes.Castclass, delegateType);
            il.Emit(OpCodes.Ret);
            Type type = builder.CreateType();
            object target = Activator.CreateInstance(type);
            // The generated method reads this field on every call, so it must be set before the
            // method runs.
            type.GetField("Method").SetValue(target, method);
            return target;
        }
    }
}
