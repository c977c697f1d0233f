/*
 * Friend handling that reuses the base friend service with CombinatFriend data.
 */
using Domain;
using Domain.Combinat;
using Services;

namespace Services.Combinat {
	public class CombinatFriendService: BaseFriendService<CombinatFriend>, IFriendService, IService
	{
	}
}
