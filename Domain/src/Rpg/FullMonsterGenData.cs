using System;

namespace Domain.Rpg
{
    /// <summary>
    /// Groups the spawn record, world monster, type, handler and art for one monster.
    /// </summary>
    public class FullMonsterGenData
    {
        public MonsterGenData Md;
        public IWorldMonster Wm;
        public GameStateObjectDelegate Handler;
        public Object ArtInstance; // used for the area it entered
        public MonsterType Mtype;
    }
}
