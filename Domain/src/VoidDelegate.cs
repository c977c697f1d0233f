/*
 * Declares a callback with no arguments and no return value.
 */
namespace Domain
{
	public delegate void VoidDelegate();
}
