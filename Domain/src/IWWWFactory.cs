/*
 * Declares a service whose single member, GetWWW, returns an IWWW.
 */
namespace Domain
{
	public interface IWWWFactory : IService
	{
		// actions
		IWWW GetWWW();

	}
}
