/*
 * Serializable pairing of an action id with a quantity.
 */
using System;
using Domain;

namespace Domain
{
	[Serializable]
	public class BaseAction  
	{
		public int ActionId { get; set; }
        public int Quantity { get; set; }
    }
}
