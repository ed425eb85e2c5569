/*
 * Abstract base for nodes over a parameter; Description defaults to the parameter type's short
 * name, such as String.
 */
namespace App.Dynamic
{
	internal abstract class NodeBase
	{
		public ParamDescriptor Parameter;

		protected NodeBase(ParamDescriptor parameter)
		{
			Parameter = parameter;
		}

		public abstract NodeKind Kind { get; }

		public virtual string Description
		{
			get { return Parameter.Type.Name; }
		}

		public abstract string FullDescription { get; }
	}
}
