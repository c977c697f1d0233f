/*
 * Serializable, mutable float point with three constructors: one with no arguments, one taking X
 * and Y, and one taking X, Y and Z.
 */
using System;

namespace Domain
{
    /// <summary>
    /// Float point; Z is 0 unless given.
    /// </summary>
    [Serializable]
    public class MyPointF
    {
        public float X { get; set; }
        public float Y { get; set; }
        /// <summary>
        /// Z has a public setter, so a point built from two values can be given a depth later.
        /// </summary>
        public float Z { get; set; }

        public MyPointF()
        {
        }

        public MyPointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public MyPointF(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
