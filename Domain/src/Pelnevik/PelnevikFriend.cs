/*
 * Friend type that adds nothing to the RPG friend.
 */
using Domain.Rpg;

namespace Domain.Pelnevik
{
	public class PelnevikFriend : RpgFriend
	{
	
}
}
