/*
 * Declares inventory commands for adding, removing, selling, equipping and unequipping, each
 * taking a Command and returning a Result. It also declares selling by item id and weapon damage
 * against an IMonster.
 */
using Domain.Pelnevik;

namespace Domain.Rpg
{
	public interface IInventoryService : IService
	{
		Result AddToInventoryComm(GameState gs, Command comm);

		Result RemoveFromInventoryComm(GameState gs, Command comm);

		Result SellFromInventoryComm(GameState gs, Command comm);

		Result EquipItemComm(GameState gs, Command comm);

		Result UnequipItemComm(GameState gs, Command comm);

		Result UnequipSlotComm(GameState gs, Command comm);

		void HandleResult(GameState gs, Result res);

		Result SellItem(GameState gs, string itemId);

		int GetWeaponDamage(GameState gs, IMonster mob);

		int GetOneWeaponDamage(GameState gs, IMonster mob, int equipSlotId);

	}
}
