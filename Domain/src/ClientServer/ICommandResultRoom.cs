/*
 * Extends IRoom with queueing one command or a batch for a client after a delay in milliseconds,
 * and with building MoveToZoneData either for a character or from an existing world monster.
 */
using System;
using System.Collections.Generic;
using Domain;
using Domain.Rpg;

namespace Domain.ClientServer
{
	public interface ICommandResultRoom : IRoom
	{
		void AddCommand(GameState gs, string clientId, Command comm, int millisecondsDelay);
		void AddCommands(GameState gs, string clientId, IList<Command> comm, int millisecondsDelay);

		MoveToZoneData SetupNewMoveToZoneData(GameState gs, RpgCharacter ch, String entrance);
		MoveToZoneData CopyExistingMoveToZoneData(GameState gs, IWorldMonster monster, string entrance);

	}
}
