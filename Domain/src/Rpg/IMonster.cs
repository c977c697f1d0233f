/*
 * Declares a monster with an id, name, level, base mana, power and speed, type, location, faction
 * and job ids, and effects, spells and items. It extends IFaction and links to an IWorldMonster
 * through a getter and setter.
 */
using System.Collections.Generic;

namespace Domain.Rpg
{
	public interface IMonster : IFaction
	{
		string Id { get; set; }

		string Name { get; set; }

		int Level { get; set; }

		int BaseMana { get; set; }

		float Power { get; set; }

		void ClearStats();

		/// <summary>
		/// Stats are keyed by a stat id and a type; SetStat and AddStat also take a GameState,
		/// GetStat does not.
		/// </summary>
		long GetStat(int id, int type);

		void SetStat(GameState gs, int statId, int type, long val);

		void AddStat(GameState gs, int statId, int type, long val);

		void ReplaceStatObject(Stat st);




		float MoveSpeed { get; set; }

		int MonsterTypeId { get; set; }

		int LocationId { get; set; }

		int FactionId { get; set; }

		int JobTypeId { get; set; }

		int ExtraSpawnTableId { get; set; }

		IWorldMonster GetWorldMonster();

		void SetWorldMonster(IWorldMonster wm);

		IList<MonsterEffect> Effects { get; set; }

		Inventory GetItems();

		IList<MonsterSpell> Spells { get; set; }

	}
}
