/*
 * Bundles one projectile's gen data, world object, handler, art, attacking and target monsters,
 * string id and art URL as public fields.
 */
using System;
namespace Domain.Rpg
{
    public class FullProjectileGenData
    {
        public ProjectileGenData Pd;
        public IWorldProjectile Wp;
        public GameStateObjectDelegate Handler;
        public Object ArtInstance; // used for the area it entered
        public IWorldMonster Attacker;
        public IWorldMonster Target;
        public string Id;
        public string ArtUrl;
    }
}
