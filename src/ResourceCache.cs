/*
 * Reads a tab-separated member table once, during construction, from the stream that InvokerCache
 * opens. Each row goes into a dictionary keyed by its number. Each type name is resolved with
 * Type.GetType and paired with its short name. GetEntry then returns the stored entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App.Dynamic
{
    internal sealed class ResourceCache
    {
        private Dictionary<int, ExtendedMember> members;

        public ResourceCache()
        {
            members = new Dictionary<int, ExtendedMember>();
            using (var reader = new StreamReader(InvokerCache.OpenStream("App.Dynamic.MemberTable.txt")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // number, ExtraFlags, declaring type, name, return type, parameter types: a tab between each
                    string[] fields = line.Split('\t');
                    var member = new ExtendedMember(fields[3]);
                    // Enum.Parse accepts comma-separated names, so a column reading "Static,
                    // Cacheable" gives 1 + 8 = 9.
                    member.ExtraFlags = (ExtraFlags)Enum.Parse(typeof(ExtraFlags), fields[1]);
                    member.Descriptor = Describe(fields[2]);
                    member.ReturnDescriptor = Describe(fields[4]);
                    member.Parameters = fields.Skip(5).Select(Describe).ToArray();
                    // A repeated number overwrites the earlier row instead of throwing.
                    members[int.Parse(fields[0])] = member;
                }
            }
        }

        /// <summary>
        /// An unknown number throws KeyNotFoundException.
        /// </summary>
        public ExtendedMember GetEntry(int id) => members[id];

        private static ParamDescriptor Describe(string typeName)
        {
            // Passing true makes an unresolvable name throw, so the whole constructor fails.
            Type type = Type.GetType(typeName, true);
            return new ParamDescriptor(type.Name, type);
        }
    }
}
