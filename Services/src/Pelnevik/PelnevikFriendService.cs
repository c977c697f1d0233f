/*
 * Pelnevik friend service with no behaviour of its own beyond RpgFriendService.
 */
using Common;
using Domain;
using Domain.Pelnevik;

namespace Services.Pelnevik
{
    public class PelnevikFriendService : Rpg.RpgFriendService<PelnevikFriend>
    {
    }
}
