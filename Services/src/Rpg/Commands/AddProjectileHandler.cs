/*
 * Wraps the result's ProjectileGenData in a FullProjectileGenData and creates the projectile.
 * Without a character it returns false; a failed result, missing data or a projectile from this
 * client's own character returns true unchanged.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class AddProjectileHandler : IResultHandler
{
    public object GetKey()
    {
        return "AddProjectile";
    }

	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null || gs.ch == null) return false;
        if (!res.Ok) return true;
		ProjectileGenData pgd = res.Data as ProjectileGenData;
        if (pgd == null) return true;
        IProjectileService pServ = gs.fact.GetInstance<IProjectileService>();
		if (pgd.AttackerId == gs.ch.Id) 
		{
            // ignore projectiles created by this player (and sent back here)
			return true;
		}
        FullProjectileGenData fpgd = new FullProjectileGenData();
        fpgd.Pd = pgd;
        pServ.Create(gs, fpgd);
		return true;
    }
}
}
