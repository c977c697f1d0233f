/*
 * User data type that adds nothing to the RPG user data.
 */
using Domain.Rpg;

namespace Domain.Pelnevik
{
	public class PelnevikDataUser : RpgDataUser
	{
public PelnevikDataUser()
		{
					
		}
		
}
}
