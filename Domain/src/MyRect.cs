/*
 * Serializable float rectangle given by its X and Y position plus its Width and Height.
 */
using System;

namespace Domain
{
    [Serializable]
    public class MyRect
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
