/*
 * Checks that entries 1 to 3 return the node's full description, its depth and a concatenation. It
 * also checks that only the table's name opens a stream.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace App.Dynamic
{
    public class InvokerCacheTests
    {
        [Fact]
        public void InvokeRunsTheMembersOfTheTable()
        {
            var node = new IndentedNode(new ParamDescriptor("text", typeof(string)), 2);

            Assert.Equal(node.FullDescription, InvokerCache.Invoke(1, node));
            Assert.Equal(2, InvokerCache.Invoke(2, node));
            Assert.Equal("abcd", InvokerCache.Invoke(3, null, "ab", "cd"));
        }

        [Fact]
        public void OpenStreamOpensTheMemberTable()
        {
            using (var stream = InvokerCache.OpenStream("App.Dynamic.MemberTable.txt"))
                Assert.NotNull(stream);
            Assert.Null(InvokerCache.OpenStream("none"));
        }

        [Fact]
        public void InvokeErrorsComeOutAsTheirCause()
        {
            // An unknown number surfaces as an InvalidOperationException that wraps the
            // dictionary's KeyNotFoundException.
            var unknown = Assert.Throws<InvalidOperationException>(() => InvokerCache.Invoke(99, null));
            Assert.IsType<KeyNotFoundException>(unknown.InnerException);

            // A node with no parameter fails with the NullReferenceException itself, not a wrapper
            // around it.
            Assert.Throws<NullReferenceException>(() => InvokerCache.Invoke(1, new IndentedNode(null, 0)));
        }
    }
}
