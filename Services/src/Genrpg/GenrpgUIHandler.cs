/*
 * UI handler for Genrpg whose constructor does nothing beyond the base class.
 */
using Domain;
using Services.Rpg;
namespace Services.Genrpg
{
    public class GenrpgUIHandler : RpgUIHandler
    {
        public GenrpgUIHandler()
        {
          
        }

    }
}
