/*
 * Move record for Combinat that adds a Level number to the shared base move.
 */
using System;

namespace Domain.Combinat
{
	[Serializable]
	public class CombinatMove : BaseMove
	{
		public int Level { get; set; }

		public CombinatMove()
		{
		}
	}

}
