
/*
 * Declares a caster item tied to a monster type id.
 */
namespace Domain.Rpg
{
	public interface IMonsterCategory : ICasterIndexedGameItem
	{
		int MonsterTypeId { get; set; }
	}
}
