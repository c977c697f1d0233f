/*
 * Serializable settings for generating a line: a width bounded by MinWidthSize and MaxWidthSize,
 * chances and amounts for changing width and shifting position, radii, a path noise scale and a
 * seed.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class LineGenParameters
    {
        public int WidthSize { get; set; }
        public int MinWidthSize { get; set; }
        public int MaxWidthSize { get; set; }
        public int WidthSizeChangeAmount { get; set; }
        public float WidthSizeChangeChance { get; set; }
        public float WidthPosShiftChance { get; set; }
        public int WidthPosShiftSize { get; set; }
        public int InitialNoPosShiftLength { get; set; }
        public float MaxWidthPosDrift { get; set; }
        public int Seed { get; set; }
        public int XRadius { get; set; }
        public int YRadius { get; set; }
        public float LinePathNoiseScale { get; set; }
    }
}
