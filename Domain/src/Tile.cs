/*
 * A tile placed on a map: its type, position, rotation and placement time, with Age derived from
 * that time.
 */
using System;

namespace Domain
{
    [Serializable]
    public class Tile : IId
    {
        public const int MapGranularity = 100;

        public int Id { get; set; }

        public int TileTypeId { get; set; }

        public int X { get; set; }
        public int Y { get; set; }

        public DateTime PlacedOn { get; set; }

        public float Rotation { get; set; }
        

        /// <summary>
        /// Whole seconds since PlacedOn in UTC, truncated, so 90.9 seconds gives 90; the setter
        /// discards its value.
        /// </summary>
        public int Age
        {
            get
            {
                return (int)(DateTime.UtcNow - PlacedOn).TotalSeconds;
            }
            set
            {
            }
        }

        public Tile()
        {
            PlacedOn = DateTime.UtcNow;
        }
    }
}
