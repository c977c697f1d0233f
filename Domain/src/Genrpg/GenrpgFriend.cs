using System;
using Domain.Rpg;

namespace Domain.Genrpg {

    /// <summary>
    /// Adds nothing to the base friend.
    /// </summary>
    [Serializable]
    public class GenrpgFriend : RpgFriend {

    }
}
