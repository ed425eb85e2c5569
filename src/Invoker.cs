/*
 * Contract for a call given an instance and an argument array, returning an object.
 */
namespace App.Dynamic
{
    internal interface Invoker
    {
        object Invoke(object instance, object[] args);
    }
}
