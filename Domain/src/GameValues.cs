/*
 * Serializable game-wide settings: a level cap and two preload switches, for audio and for images.
 */
using System;

namespace Domain
{
    [Serializable]
    public class GameValues
    {
        public int MaxLevel { get; set; }
        public bool PreloadAudio { get; set; }
        public bool PreloadImages { get; set; }
    }
}
