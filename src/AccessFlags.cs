/*
 * Declares two bit flags, Resolved and Bound, that can be combined.
 */
using System;

namespace App.Dynamic
{
    [Flags]
    internal enum AccessFlags
    {
        Resolved = 1,
        Bound = 2
    }
}
