/*
 * Character service bound to the Genrpg character and stub types, with no behaviour of its own.
 */
using Domain;
using Domain.Genrpg;


using Services.Rpg;

namespace Services.Genrpg
{
    public class GenrpgCharacterService : RpgCharacterService<GenrpgCharacter, GenrpgCharacterStub>
    {
    }
}
