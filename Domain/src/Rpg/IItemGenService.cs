/*
 * Declares creating, finding, listing and destroying world items, generating an Item and its name,
 * getting sell values, and building a snapshot list for a room.
 */
using System.Collections.Generic;

namespace Domain.Rpg
{
	public interface IItemGenService : IService
	{
		/// <summary>
		/// handler defaults to null, so callers may create a world item without a callback.
		/// </summary>
		void CreateWorldItem(GameState gs, ItemWorldGenData iwd, GameStateObjectDelegate handler = null);
		void Destroy(GameState gs, IWorldItem wi);
		void DestroyAllActive(GameState gs);
		IList<IWorldItem> GetItems(GameState gs);
		IWorldItem FindItem(GameState gs, string Id);
		Item Generate(GameState gs, ItemGenData data);
		string GenerateName(GameState gs, int itemTypeId, float power, IList<ItemReagent> reagents);
		int GetSellValue(GameState gs, Item item);
		Result MonsterHitItemComm(GameState gs, Command comm);
		Result AddItemComm(GameState gs, Command comm);
		void ServerAddItem(GameState gs, ItemWorldGenData iwd);
		IList<ItemWorldGenData> CreateSnapshotList(GameState gs, Domain.ClientServer.IRoom room);

	}
}
