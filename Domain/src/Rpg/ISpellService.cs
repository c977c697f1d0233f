/*
 * Declares casting spells, spell damage and mana cost, hit handling, player casting by Command,
 * and a percentage cap.
 */
namespace Domain.Rpg
{
	public interface ISpellService : IService
	{
		bool CastSpell(GameState gs, IMonster monster, int spellTypeId, string projectileIds);

		int CalcDamageFromSpellData(GameState gs, SpellDamageData sd);
		int OnSpellHit(GameState gs, SpellType st, IMonster attacker, IMonster victim);
		int GetSpellManaCost(GameState gs, IMonster monster, SpellType st);
		/// <summary>
		/// Takes no GameState, only a value with soft and hard caps.
		/// </summary>
		double CapPercentage(double value, double softCap, double hardCap);

		bool CastNextSpell(GameState gs, IMonster monster);

		Result PlayerCastSpellComm(GameState gs, Command comm);

	}
}
