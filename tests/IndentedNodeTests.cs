/*
 * Checks a node at depth 3 over a string parameter: its kind, its depth, its short type name, and
 * that name followed by the parameter name.
 */
using Xunit;

namespace App.Dynamic
{
    public class IndentedNodeTests
    {
        [Fact]
        public void DescribesItsParameter()
        {
            var node = new IndentedNode(new ParamDescriptor("text", typeof(string)), 3);

            Assert.Equal(NodeKind.Indented, node.Kind);
            Assert.Equal(3, node.Depth);
            Assert.Equal("String", node.Description);
            Assert.Equal("Stringtext", node.FullDescription);
        }
    }
}
