/*
 * Declares a callback that takes one string and returns nothing.
 */
namespace Domain
{
	public delegate void StringDelegate(string s);
}
