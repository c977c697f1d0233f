/*
 * Serializable balance of one currency type, with a separate monetized quantity.
 */
using System;

namespace Domain
{
	[Serializable]
	public class CharacterCurrency
	{
        public int CurrencyTypeId { get; set; }
        public long Quantity { get; set; }
        public long MonetizedQuantity { get; set; }
    }
}
