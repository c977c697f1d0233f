/*
 * Float color with four channels, supporting channel-by-channel multiply, add and subtract between
 * two colors and scaling by a float. Each two-color operator returns the other operand itself, not
 * a copy, when one side is null.
 */
using System;

namespace Domain {
	[Serializable]
	public class MyColorF {
	
		public float R { get; set; }
		public float G { get; set; }
		public float B { get; set; }
		public float A { get; set; }

		public MyColorF () {
			R = 0.0f;
			G = 0.0f;
			B = 0.0f;
			A = 0.0f;
		}	

		public static MyColorF operator *(MyColorF c1, MyColorF c2) {
			if (c1 == null)
				return c2;
			if (c2 == null)
				return c1;
			return new MyColorF () { R = c1.R * c2.R, G = c1.G * c2.G, B = c1.B * c2.B, A = c1.A * c2.A };
		}
		public static MyColorF operator +(MyColorF c1, MyColorF c2) {
			if (c1 == null)
				return c2;
			if (c2 == null)
				return c1;
			return new MyColorF () { R = c1.R + c2.R, G = c1.G + c2.G, B = c1.B + c2.B, A = c1.A + c2.A };
		}
		public static MyColorF operator -(MyColorF c1, MyColorF c2) {
			if (c1 == null)
				return c2;
			if (c2 == null)
				return c1;
			return new MyColorF () { R = c1.R - c2.R, G = c1.G - c2.G, B = c1.B - c2.B, A = c1.A - c2.A };
		}
		/// <summary>
		/// A null color yields a new color with every channel set to val, so null * 0.5f gives 0.5
		/// in R, G, B and A.
		/// </summary>
		public static MyColorF operator *(MyColorF c, float val) {
			if (c == null)
				return new MyColorF() { R = val, G = val, B = val, A = val };
			return new MyColorF() { R = c.R * val, G = c.G * val, B = c.B * val, A = c.A * val };
		}

	}
}
