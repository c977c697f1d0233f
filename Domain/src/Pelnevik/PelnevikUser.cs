using Domain.Rpg;

namespace Domain.Pelnevik
{
    // game specific info for user/character
    public class PelnevikUser : RpgUser
    {
        
    }
}
