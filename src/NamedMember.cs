namespace App.Dynamic
{
    internal class NamedMember
    {
        private string name;
        public ParamDescriptor Descriptor;

        public virtual string Name
        {
            get => name;
            set => name = value;
        }

        public NamedMember(string name) => this.name = name;
    }
}
