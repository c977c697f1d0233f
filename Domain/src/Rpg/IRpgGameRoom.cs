/*
 * Extends ICommandResultRoom with the room's monsters, projectiles, items, player monsters, next
 * monster id and a setup-failure flag.
 */
using System.Collections.Generic;
using Domain.ClientServer;

namespace Domain.Rpg
{
	public interface IRpgGameRoom : ICommandResultRoom
	{
		IDictionary<string, IWorldMonster> Monsters { get; set; }

		IList<IWorldProjectile> Projectiles { get; set; }

		IList<IWorldItem> Items { get; set; }
		int NextMonsterId { get; set; }
		IList<IWorldMonster> PlayerMonsters { get; set; }
		bool FailedToSetup { get; set; }
		void AddMonster(GameState gs, IWorldMonster monster);
	}
}
