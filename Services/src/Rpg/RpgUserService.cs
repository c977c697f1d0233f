/*
 * User service for RPG users; R must derive from RpgUser and have a parameterless constructor.
 */
namespace Services.Rpg
{
	using Domain.Rpg;
	using Domain;
	
	public class RpgUserService<R> : BaseUserService<R>
		where R : RpgUser, new()
	{
	}

}
