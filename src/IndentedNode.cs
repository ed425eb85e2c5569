/*
 * A node that stores a depth and appends a suffix built from that depth to the base description;
 * FullDescription also appends another resource string and the parameter name.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace App.Dynamic
{
	internal sealed class IndentedNode : NodeBase
	{
		private int depth;

		public int Depth
		{
			get { return depth; }
		}

		public IndentedNode(ParamDescriptor descriptor, int depth) : base(descriptor)
		{
			this.depth = depth;
		}

		public override NodeKind Kind
		{
			get { return NodeKind.Indented; }
		}

		public override string Description
		{
			// The suffix is rebuilt on every read rather than cached.
			get { return string.Concat(base.Description, BuildIndent()); }
		}

		public override string FullDescription
		{
			get { return string.Concat(base.Description, BuildIndent(), StringResources.GetString("", 61768), Parameter.Name); }
		}

		private string BuildIndent()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(StringResources.GetString("", 62889));
			// The repeated piece is appended depth - 1 times, so depth 3 gives two copies, and
			// depth 0 or 1 gives none.
			for (int i = 0; i < depth; i++)
			{
				if (i < depth - 1)
				{
					builder.Append(StringResources.GetString("", 61815));
				}
			}
			builder.Append(StringResources.GetString("", 59481));
			return builder.ToString();
		}
	}
}
