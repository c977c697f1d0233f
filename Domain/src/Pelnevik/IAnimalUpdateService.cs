/*
 * Declares taking animal turns, either from a Command or for a list of animals with a
 * StringBuilder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Domain.Rpg;
using Domain.Pelnevik;


namespace Domain.Pelnevik
{
	public interface IAnimalUpdateService : IService
	{
		Result TakeAnimalTurnComm(GameState gs, Command comm);

		Boolean TakeAnimalTurns(GameState gs, IList<Animal> animals, StringBuilder sb);
	}
}
