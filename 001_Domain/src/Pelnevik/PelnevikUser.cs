using Domain.Rpg;
using Meeple.Jaltelio;

namespace Domain.Pelnevik
{
    // game specific info for user/character
    public class PelnevikUser : RpgUser
    {
        
    }
}
