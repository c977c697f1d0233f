using Domain.Rpg;

namespace Domain.Pelnevik
{
    public class PelnevikMonsterGenData : MonsterGenData
    {
        /// <summary>
        /// Set from PelnevikMoveToZoneData.SetupExtraData when an animal is moved into a zone.
        /// </summary>
        public Animal Animal { get; set; }

    }
}
