using System;
using Domain.Rpg;

namespace Domain.Genrpg {

    /// <summary>
    /// Game specific info for the user; adds nothing to the base RPG user.
    /// </summary>
    [Serializable]
    public class GenrpgUser : RpgUser {

    }
}
