/*
 * Serializable RPG-specific subclass of CharacterStub that adds no members.
 */
using System;

namespace Domain.Rpg {
    [Serializable]
    public class RpgCharacterStub : CharacterStub {

    }

}
