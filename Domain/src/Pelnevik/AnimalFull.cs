/*
 * Bundles one Animal with its list of event entries.
 */
using System.Collections.Generic;

namespace Domain.Pelnevik
{
	public class AnimalFull
	{
		public Animal Data { get; set; }

		public IList<EventEntry> Events { get; set; }
}
}
