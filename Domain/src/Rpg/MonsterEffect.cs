using System;

namespace Domain.Rpg
{
    /// <summary>
    /// An effect that lies on a monster until EndTime.
    /// </summary>
    [Serializable]
    public class MonsterEffect : BaseEffect
    {
        public string NameId { get; set; }
        public DateTime EndTime { get; set; }
    }
}
