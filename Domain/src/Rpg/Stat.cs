/*
 * Stores a stat's base, scale and current values, and derives Max from Base and a percent Scale.
 * For types at or above FixedStatStart, every setter resets Curr to Max; below that, Curr keeps
 * whatever was set. SV names the four value kinds.
 */
using System;

namespace Domain.Rpg
{
	public class SV
	{
		public const int Curr = 1;
		public const int Max = 2;
		public const int Base = 3;
		public const int Scale = 4;
	}

    [Serializable]
	public class Stat
	{
		public const int ElementStart = 200;
		public const int ElementOffset = 20;
		public const int AttackOffset = 0;
		public const int DefenseOffset = 1;
		public const int MaxOffset = 2;

		public const int FixedStatStart = 20;

		long _base;
		long _scale;
		long _curr;

		/// <summary>
		/// Each element owns a block of 20 ids. For example, element 3 with DefenseOffset gives 200
		/// + 20*3 + 1 = 261.
		/// </summary>
		public static int ElementalStatId(int elementId, int offsetId)
		{
			return ElementStart + (ElementOffset * elementId) + offsetId;
		}
		public int StatTypeId { get; set; }

		public long Base
		{
			get
			{ return _base; }
			set
			{
				_base = value;
				CalcCurr();
			}
		}

		public long Scale
		{
			get
			{ return _scale; }
			set
			{
				_scale = value;
				CalcCurr();
			}
		}

		public long Curr
		{
			get
			{ return _curr; }
			set
			{
				_curr = value;
				CalcCurr();
			}
		}

		public long Max
		{
			// Scale acts as a percent bonus: Base 50 with Scale 20 gives 50*120/100 = 60.
			get
			{ return ((int)((1.0 * Base) * (100 + Scale) / 100.0)); }
			set
			{
				// does nothing to max calc
			}
		}

		private void CalcCurr()
		{
            if (StatTypeId < FixedStatStart)
            {
                // user defined
                // curr is calculated after load
            }
			else
            {
                _curr = Max;
            }
		}

		public Stat MakeCopy()
		{
			Stat copy = new Stat();
			// The type is copied first so that the later setters take the right CalcCurr branch.
			copy.StatTypeId = StatTypeId;
			copy.Base = Base;
			copy.Scale = Scale;
			copy.Curr = Curr;

			return copy;
		}
	}
}
