/*
 * Pairs a name with a runtime type and stores both as given.
 */
using System;

namespace App.Dynamic
{
    internal sealed class ParamDescriptor
    {
        public string Name;
        public Type Type;

        public ParamDescriptor(string name, Type type)
        {
            Name = name;
            Type = type;
        }
    }
}
