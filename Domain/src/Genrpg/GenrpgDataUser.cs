/*
 * Serializable Genrpg data user that adds nothing to RpgDataUser.
 */
using System;
using Domain.Rpg;

namespace Domain.Genrpg {

    [Serializable]
    public class GenrpgDataUser : RpgDataUser {

    }
}
