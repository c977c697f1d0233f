/*
 * Shared integer constants for terrain generation: splat channel indices 0 through 7, with
 * MaxChannel equal to their count, the minimum and maximum road smoothing radius, and channel
 * counts per zone.
 */
using System;

namespace Domain.Rpg {

    [Serializable]
    public class GenTerrain {
        public const int BaseChannel = 0;
        public const int DirtChannel = 1;
        public const int RoadChannel = 2;
        public const int SteepChannel = 3;
        public const int SandChannel = 4;
        public const int BlueChannel = 5;
        public const int OverrideChannel1 = 6;
        public const int OverrideChannel2 = 7;
        public const int MaxChannel = 8;

        public const int RoadSmoothMinRadius = 2;
        public const int RoadSmoothMaxRadius = 4;

        public const int ChannelsPerZone = 4;
        public const int ExtraSplatChannels = 0;
    }

}
