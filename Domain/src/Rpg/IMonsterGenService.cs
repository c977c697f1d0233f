/*
 * Declares the monster lifecycle for a GameState. It covers creating monsters from MonsterGenData,
 * adding, finding and destroying them, and issuing ids. It also covers placing and updating world
 * objects, culling visibility, naming creatures, and building monster and player snapshot lists
 * for a room.
 */
using System.Collections.Generic;

namespace Domain.Rpg
{
	public interface IMonsterGenService : IService
	{
		/// <summary>
		/// handler defaults to null, so callers may create a monster without a callback.
		/// </summary>
		void Create(GameState gs, MonsterGenData md, GameStateObjectDelegate handler = null);
		void Destroy(GameState gs, IWorldMonster wm);
		int GetMonsterLevel(GameState gs, int monsterTypeId, int passedInLevel, int randomSeed);
		void DestroyAllActive(GameState gs);

		void AddMonster(GameState gs, IWorldMonster wm);

		IWorldMonster FindMonster(GameState gs, string mid);

		IDictionary<string, IWorldMonster> GetMonsters(GameState gs);

		/// <summary>
		/// forceMove defaults to false.
		/// </summary>
		void UpdateWorldObject(GameState gs, IWorldMonster wm, StubWorldObject sw, bool forceMove = false);

		Result AddMonsterComm(GameState gs, Command comm);

		void ServerAddMonster(GameState gs, MonsterGenData md);
		string GetNextMonsterId(GameState gs);
		/// <summary>
		/// When omitted, cullDistance is 100 and maxChanges is 20, given around the point cx, cz.
		/// </summary>
		void CullVisibilityNear(GameState gs, float cx, float cz, float cullDistance = 100, int maxChanges = 20);
		IList<MonsterGenData> CreateSnapshotList(GameState gs, Domain.ClientServer.IRoom room);
		IList<MoveToZoneData> CreatePlayerSnapshotList(GameState gs, Domain.ClientServer.IRoom room);
		IList<IWorldMonster> GetPlayers(GameState gs, Domain.ClientServer.IRoom room);
		void ForcePlaceMonsters(GameState gs, Domain.ClientServer.IRoom room);
		/// <summary>
		/// seed defaults to 0 and args to null.
		/// </summary>
		string GenerateCreatureName(GameState gs, int creatureTypeId, int zoneTypeId, int seed = 0, IDictionary<string, string> args = null);
		void FinalizeMonster(GameState gs, IWorldMonster comp);
		object ReplaceAvatar(GameState gs, MonsterGenData mgd);
	}
}
