/*
 * Declares level handling: building level data, raising a character's level with rewards, and
 * converting between stat values and percents.
 */
using Domain;

namespace Services
{
    public interface ILevelService : IService
    {
        void UpdateLevel(GameState gs);
        void SetupLevels(GameData data);
        bool GiveLevelRewards(GameState gs, LevelData lev);
        double PercentFromValue(GameState gs, int level, long value);
        long ValueFromPercent(GameState gs, int level, double percent);
    }
}
