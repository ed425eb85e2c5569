/*
 * Builds an indented node over a string parameter at depth 2, prints both of its descriptions,
 * then prints the results of member table entries 1 to 3 run through the invoker cache.
 */
using System;

namespace App.Dynamic
{
    internal static class Program
    {
        private static void Main()
        {
            var node = new IndentedNode(new ParamDescriptor("text", typeof(string)), 2);
            Console.WriteLine(node.Description);
            Console.WriteLine(node.FullDescription);
            Console.WriteLine(InvokerCache.Invoke(1, node));
            Console.WriteLine(InvokerCache.Invoke(2, node));
            Console.WriteLine(InvokerCache.Invoke(3, null, "ab", "cd"));
        }
    }
}
