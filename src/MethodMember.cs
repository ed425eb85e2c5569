namespace App.Dynamic
{
    internal class MethodMember : NamedMember
    {
        public AccessFlags Flags;
        public ParamDescriptor[] Parameters;
        public ParamDescriptor[] Arguments;
        public ParamDescriptor ReturnDescriptor;

        public bool IsResolved
        {
            get => (Flags & AccessFlags.Resolved) == AccessFlags.Resolved;
            set
            {
                switch (value)
                {
                    case false: Flags &= ~AccessFlags.Resolved; break;
                    default: Flags |= AccessFlags.Resolved; break;
                }
            }
        }

        public bool IsBound
        {
            get => (Flags & AccessFlags.Bound) == AccessFlags.Bound;
            set
            {
                switch (value)
                {
                    case false: Flags &= ~AccessFlags.Bound; break;
                    default: Flags |= AccessFlags.Bound; break;
                }
            }
        }

        public MethodMember(string name) : base(name) { }
    }
}
