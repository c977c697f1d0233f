/*
 * Full guild extended with a guild animal list that starts empty rather than null.
 */
using System.Collections.Generic;
using Domain.Guilds;

namespace Domain.Pelnevik
{
	public class PelnevikFullGuild : FullGuild
	{
		public IList<PelnevikGuildAnimal> Animals { get; set; }

		public PelnevikFullGuild()
		{
			Animals = new List<PelnevikGuildAnimal>();
		}

	}
}
