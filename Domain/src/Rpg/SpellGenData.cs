/*
 * Input for generating a spell: its id and its spell group.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class SpellGenData
	{
		public string Id { get; set; }
        public SpellGroup Group { get; set; }
	}
}
