using System;
using Domain.Rpg;

namespace Domain.Genrpg {

    /// <summary>
    /// Adds nothing to the base room data.
    /// </summary>
    [Serializable]
    public class GenrpgRoomData : RpgRoomData {

    }
}
