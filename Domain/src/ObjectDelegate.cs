/*
 * Declares a callback that takes one object and returns nothing.
 */
namespace Domain
{
	public delegate void ObjectDelegate(object obj);
}
