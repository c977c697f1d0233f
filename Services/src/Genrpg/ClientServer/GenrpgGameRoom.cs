/*
 * Game room specialised to the Genrpg user, character and game types, with no members of its own.
 */
using Domain;
using Domain.Genrpg;

using Services.Rpg.ClientServer;

namespace Services.Genrpg.ClientServer
{
    public class GenrpgGameRoom : RpgGameRoom<GenrpgUser, GenrpgCharacter, GenrpgGame>
    {


    }
}
