/*
 * Groups one event with its entries and bets; data only.
 */
using System.Collections.Generic;

namespace Domain.Pelnevik
{
	public class EventFull
	{
		public Event Data { get; set; }

		public IList<EventEntry> Entries { get; set; }

		public IList<EventBet> Bets { get; set; }
}
}
