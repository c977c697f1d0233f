/*
 * User service bound to the Genrpg user type, with no members of its own.
 */
using Domain;
using Domain.Genrpg;

using Services.Rpg;

namespace Services.Genrpg
{
    public class GenrpgUserService : RpgUserService<GenrpgUser>
    {
    }
}
