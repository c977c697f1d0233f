/*
 * Grants level-triggered global rewards once each. Each grant is recorded as a bit, keyed by
 * reward id, in either the user's or the character's GlobalRewardsGiven list. CheckGlobalRewards
 * walks all reward types and, for each one that CanGetGlobalReward approves, gives the reward
 * through EntityService and then sets the bit. HasGlobalReward reads that bit on later checks, so
 * the same reward is not given twice.
 */
using System.Collections.Generic;
using Domain;

namespace Services
{
    public class GlobalRewardService : IService
    {

        public void CheckGlobalRewards(GameState gs)
        {

            if (gs == null || gs.user == null || gs.ch == null || gs.data == null || gs.fact == null)
            {
                return;
            }

            IList<GlobalRewardType> grt = gs.data.GlobalRewardTypes;

            if (grt == null) return;

            EntityService serv = gs.fact.GetInstance<EntityService>();

            // Created on demand so that SetBit and HasBit always have a list to work on.
            if (gs.user.GlobalRewardsGiven == null) gs.user.GlobalRewardsGiven = new BitList();
            if (gs.ch.GlobalRewardsGiven == null) gs.ch.GlobalRewardsGiven = new BitList();

            foreach (GlobalRewardType g in grt)
            {
                if (CanGetGlobalReward(gs, g.Id))
                {
                    serv.GiveReward(gs, g.EntityTypeId, g.EntityKey, g.EntityAmount, false);
                    // The list is chosen by the same IsUserEntity test that HasGlobalReward uses,
                    // so the bit lands where later checks look for it.
                    BitList list = EntityService.IsUserEntity(g.EntityTypeId, g.EntityKey) ? gs.user.GlobalRewardsGiven : gs.ch.GlobalRewardsGiven;
                    list.SetBit(g.Id);
                }
            }
        }

        protected bool HasGlobalReward(GameState gs, int globalRewardId)
        {

            if (gs == null || gs.user == null || gs.ch == null || gs.data == null)
            {
                return false;
            }

            GlobalRewardType g = gs.data.Get<GlobalRewardType>(globalRewardId);

            if (g == null) return false;

            if (gs.user.GlobalRewardsGiven == null) gs.user.GlobalRewardsGiven = new BitList();
            if (gs.ch.GlobalRewardsGiven == null) gs.ch.GlobalRewardsGiven = new BitList();

            BitList chosenList = null;

            if (EntityService.IsUserEntity(g.EntityTypeId, g.EntityKey))
            {
                chosenList = gs.user.GlobalRewardsGiven;
            }
            else
            {
                chosenList = gs.ch.GlobalRewardsGiven;
            }

            bool hasReward = chosenList.HasBit(globalRewardId);

            return hasReward;
        }

        public bool CanGetGlobalReward(GameState gs, int globalRewardId)
        {
            if (gs == null || gs.user == null || gs.ch == null || gs.data == null)
            {
                return false;
            }

            GlobalRewardType g = gs.data.Get<GlobalRewardType>(globalRewardId);

            if (g == null) return false;

            // A TriggerLevel of zero or less makes the reward unreachable. Otherwise, for example,
            // TriggerLevel 5 rejects a level 4 character and accepts level 5 or higher.
            if (g.TriggerLevel > 0)
            {
                if (gs.ch.Level < g.TriggerLevel) return false;
            }
            else return false;

            if (HasGlobalReward(gs, globalRewardId)) return false;

            return true;
        }


    }
}
