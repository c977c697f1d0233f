/*
 * Friend service for RpgFriend types that adds nothing to BaseFriendService.
 */
using Domain;
using Domain.Rpg;
using Common;

using Services;
 

namespace Services.Rpg
{
	public class RpgFriendService<F> : BaseFriendService<F>, IFriendService
		where F : RpgFriend, new()
		
	{

	 
	}
}
