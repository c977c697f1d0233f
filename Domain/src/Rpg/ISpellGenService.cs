

/*
 * Declares generating a monster's spells, one SpellType, and spell names from a SpellGroup.
 */
namespace Domain.Rpg
{
	public interface ISpellGenService : IService
	{
		void GenerateSpells(GameState gs, IMonster monster, MonsterGenData md);

		SpellType Generate(GameState gs, SpellGroup sg, int monsterId, int spellNum, int seed = 0);

		string GenSpellname(GameState gs, SpellGroup sg, int seed = 0);

	}
}
