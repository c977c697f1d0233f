/*
 * A LineSegment with one extra flag, EdgeWall, and nothing more.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class WallSegment : LineSegment
    {
        public bool EdgeWall { get; set; }
    }
}
