using System;

namespace Domain
{
    /// <summary>
    /// Segment from (SX, SY) to (EX, EY).
    /// </summary>
    [Serializable]
    public class LineSegment
    {
        public float SX { get; set; }
        public float SY { get; set; }
        public float EX { get; set; }
        public float EY { get; set; }
    }
}
