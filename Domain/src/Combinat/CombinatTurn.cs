/*
 * Turn record for Combinat that adds nothing to the base turn.
 */
using System;

namespace Domain.Combinat
{
	[Serializable]
	public class CombinatTurn : BaseTurn
	{
		public CombinatTurn()
		{
		}
	}

}
