/*
 * One food source of a creature, given as an entity type id and an entity key.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class CreatureFood
    {
        public int FoodEntityTypeId { get; set; }
        public int FoodEntityKey { get; set; }
    }
}
