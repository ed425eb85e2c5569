namespace App.Dynamic
{
    internal sealed class ExtendedMember : MethodMember
    {
        public ExtraFlags Flags2;
        public ParamDescriptor[] Overloads;
        public MethodSlot[] slots;
        public int Capacity;
        public long Timestamp;
        public object Cookie;
        internal Resolver resolver;

        public bool IsStatic
        {
            get => (Flags2 & ExtraFlags.Static) == ExtraFlags.Static;
            set
            {
                switch (value)
                {
                    case false: Flags2 &= ~ExtraFlags.Static; break;
                    default: Flags2 |= ExtraFlags.Static; break;
                }
            }
        }

        public bool IsVirtual
        {
            get => (Flags2 & ExtraFlags.Virtual) == ExtraFlags.Virtual;
            set
            {
                switch (value)
                {
                    case false: Flags2 &= ~ExtraFlags.Virtual; break;
                    default: Flags2 |= ExtraFlags.Virtual; break;
                }
            }
        }

        public bool IsHidden
        {
            get => (Flags2 & ExtraFlags.Hidden) == ExtraFlags.Hidden;
            set
            {
                switch (value)
                {
                    case false: Flags2 &= ~ExtraFlags.Hidden; break;
                    default: Flags2 |= ExtraFlags.Hidden; break;
                }
            }
        }

        public bool IsCacheable
        {
            get => (Flags2 & ExtraFlags.Cacheable) == ExtraFlags.Cacheable;
            set
            {
                switch (value)
                {
                    case false: Flags2 &= ~ExtraFlags.Cacheable; break;
                    default: Flags2 |= ExtraFlags.Cacheable; break;
                }
            }
        }

        public ExtendedMember(string name) : base(name)
        {
            Capacity = 8;
        }
    }
}
