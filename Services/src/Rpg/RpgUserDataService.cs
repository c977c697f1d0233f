/*
 * Binds the generic user-data service to the RPG data-user types, adding no behavior of its own.
 */
namespace Services.Rpg
{
	using Domain.Rpg;
	using Domain;

    public class RpgUserDataService : UserDataService<RpgDataUser, RpgDataUserFull>
    {
    }
}
