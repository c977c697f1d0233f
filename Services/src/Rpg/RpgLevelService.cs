/*
 * Adds skill points on top of the base level rewards for RPG characters.
 */
namespace Services.Rpg
{
	using Domain.Rpg;
	using Domain.Guilds;
	using Domain;

	public class RpgLevelService : LevelService 
	{
		public override bool GiveLevelRewards(GameState gs, LevelData lev)
		{
			if (gs == null || lev == null)
				return false;

			// Base rewards come first; if gs.ch is not an RpgCharacter, the method returns false
			// after they were applied.
			if (!base.GiveLevelRewards(gs, lev))
				return false;

			RpgCharacter rch = gs.ch as RpgCharacter;
			if (rch == null)
				return false;
			
			rch.SkillPoints += lev.SkillPoints;
			
			gs.Message("Got " + lev.SkillPoints + " spell points");
			
			return true;
		}
	}
}
