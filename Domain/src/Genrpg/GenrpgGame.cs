/*
 * Serializable Genrpg game that adds nothing to its RpgGame base.
 */
using System;
using Domain.Rpg;

namespace Domain.Genrpg {

    [Serializable]
    public class GenrpgGame : RpgGame {

    }
}
