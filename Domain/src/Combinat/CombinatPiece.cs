/*
 * Combinat piece whose constructor sets every coordinate to -1 and health to 101 of 101; it stays
 * active while current health is above zero.
 */
using System;

namespace Domain.Combinat
{
	[Serializable]
	public class CombinatPiece : BasePiece
	{
		public CombinatPiece()
		{
			X = -1;
			Y = -1;
			PrevX = -1;
			PrevY = -1;
			Upgrades = 0;
			CurrHealth = 101;
			MaxHealth = 101;
		}

		public double Upgrades { get; set; }
		public bool Combined { get; set; }

		public override bool IsActive()
		{
			return CurrHealth > 0;
		}
	}

}
