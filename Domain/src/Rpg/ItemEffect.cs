using System;

namespace Domain.Rpg
{
    /// <summary>
    /// An effect an item gives; it adds nothing to the base effect.
    /// </summary>
    [Serializable]
    public class ItemEffect : BaseEffect
    {
    }
}
