/*
 * Declares an internal sealed class with no members or state.
 */
namespace App.Dynamic
{
    internal sealed class MethodSlot
    {
    }
}
