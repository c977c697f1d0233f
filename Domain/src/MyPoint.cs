using System;

namespace Domain
{
    /// <summary>
    /// Integer point, e.g. a board grid cell.
    /// </summary>
    [Serializable]
    public class MyPoint
    {
        public int X { get; set; }
        public int Y { get; set; }

        public MyPoint()
        {
        }

        public MyPoint(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
