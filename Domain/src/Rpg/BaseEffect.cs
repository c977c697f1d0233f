using System;

namespace Domain.Rpg
{
    /// <summary>
    /// What an effect does (EffectTypeId), on what (EntityId) and by how much (Value). Items,
    /// monsters and spells carry their own kinds of effect.
    /// </summary>
    [Serializable]
    public class BaseEffect
    {
        public int EffectTypeId { get; set; }
        public float Value { get; set; }
        public int EntityId { get; set; }
    }
}
