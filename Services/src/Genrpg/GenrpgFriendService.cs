/*
 * Friend service bound to the Genrpg friend type, with no members of its own.
 */
using Domain;
using Domain.Genrpg;


using Services.Rpg;

namespace Services.Genrpg
{
    public class GenrpgFriendService : RpgFriendService<GenrpgFriend>
    {

    }
}
