/*
 * Serializable Genrpg character stub that adds nothing to RpgCharacterStub.
 */
using System;
using Domain.Rpg;

namespace Domain.Genrpg {

    [Serializable]
    public class GenrpgCharacterStub : RpgCharacterStub {

    }
}
