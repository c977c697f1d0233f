/*
 * Serializable integer cell position. The parameterless constructor leaves X and Y at 0, and the
 * other constructor sets both.
 */
using System;

namespace Domain
{
    /// <summary>
    /// A board cell position.
    /// </summary>
    [Serializable]
    public class Loc
    {
        public int X { get; set; }
        public int Y { get; set; }

        public Loc()
        {
        }

        public Loc(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
