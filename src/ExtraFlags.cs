/*
 * Bit flags that can be combined; the member table's second column parses into these.
 */
using System;

namespace App.Dynamic
{
    [Flags]
    internal enum ExtraFlags
    {
        Static = 1,
        Virtual = 2,
        Hidden = 4,
        Cacheable = 8
    }
}
