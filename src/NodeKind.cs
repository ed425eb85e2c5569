/*
 * Node kinds; Indented is the only value, equal to zero.
 */
namespace App.Dynamic
{
	internal enum NodeKind
	{
		Indented
	}
}
