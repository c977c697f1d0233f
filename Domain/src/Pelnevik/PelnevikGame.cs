/*
 * Game type that adds nothing to the RPG game.
 */
using Domain.Rpg;

namespace Domain.Pelnevik
{
	public class PelnevikGame : RpgGame
	{
	}
}
