namespace App.Dynamic
{
    internal sealed class ExtendedMember : MethodMember
    {
        public ExtraFlags ExtraFlags;
        public ParamDescriptor[] Overloads;
        public MethodSlot[] slots;
        public int Capacity;
        public long Timestamp;
        public object Cookie;
        internal Resolver resolver;

        public bool IsStatic
        {
            get => (ExtraFlags & ExtraFlags.Static) == ExtraFlags.Static;
            set
            {
                switch (value)
                {
                    case false: ExtraFlags &= ~ExtraFlags.Static; break;
                    default: ExtraFlags |= ExtraFlags.Static; break;
                }
            }
        }

        public bool IsVirtual
        {
            get => (ExtraFlags & ExtraFlags.Virtual) == ExtraFlags.Virtual;
            set
            {
                switch (value)
                {
                    case false: ExtraFlags &= ~ExtraFlags.Virtual; break;
                    default: ExtraFlags |= ExtraFlags.Virtual; break;
                }
            }
        }

        public bool IsHidden
        {
            get => (ExtraFlags & ExtraFlags.Hidden) == ExtraFlags.Hidden;
            set
            {
                switch (value)
                {
                    case false: ExtraFlags &= ~ExtraFlags.Hidden; break;
                    default: ExtraFlags |= ExtraFlags.Hidden; break;
                }
            }
        }

        public bool IsCacheable
        {
            get => (ExtraFlags & ExtraFlags.Cacheable) == ExtraFlags.Cacheable;
            set
            {
                switch (value)
                {
                    case false: ExtraFlags &= ~ExtraFlags.Cacheable; break;
                    default: ExtraFlags |= ExtraFlags.Cacheable; break;
                }
            }
        }

        public ExtendedMember(string name) : base(name)
        {
            Capacity = 8;
        }
    }
}
