using System;
using Domain.Rpg;

namespace Domain.Genrpg {

    /// <summary>
    /// Adds nothing to the base character.
    /// </summary>
    [Serializable]
    public class GenrpgCharacter : RpgCharacter {

    }
}
