/*
 * Declares one method returning a FactionInventory.
 */
namespace Domain.Rpg
{
	public interface IFactionInventory
	{
		FactionInventory GetItems();
	}
}
