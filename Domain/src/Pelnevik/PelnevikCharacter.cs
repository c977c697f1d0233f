/*
 * RPG character extended with a stud animal list, a visited ranch user id and a riding animal id.
 */
using System.Collections.Generic;
using Domain.Rpg;

namespace Domain.Pelnevik
{
	public class PelnevikCharacter : RpgCharacter
	{
	[SkipProtoModel]
		bool skipData1;

		public IList<Animal> StudAnimals { get; set; }public long VisitingRanchOfThisUserDatabaseId { get; set; }public long CurrentRidingAnimalId { get; set; }

		public PelnevikCharacter()
		{
			StudAnimals = new List<Animal>();
		}

}
}
