using System;
using Domain.Rpg;

namespace Domain.Genrpg {

    [Serializable]
    public class GenrpgGameData : RpgGameData {

        /// <summary>
        /// Supplies the Genrpg room data type.
        /// </summary>
        public override RpgRoomData CreateRoomData() {
            return new GenrpgRoomData();
        }
    }
}
