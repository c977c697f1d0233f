/*
 * Character stub that adds nothing to the RPG character stub.
 */
using Domain.Rpg;

namespace Domain.Pelnevik
{
	public class PelnevikCharacterStub : RpgCharacterStub
	{
	/* none currently */
	}
}
