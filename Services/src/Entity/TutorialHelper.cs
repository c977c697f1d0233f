/*
 * Entity helper for tutorials. Giving one as a reward starts it through ITutorialService by its
 * NameId. CanGetMore refuses a tutorial id the character's Tutorials list already contains.
 */
using Common;
using Domain;
using Domain.Rpg;

namespace Services.Entity
{
    public class TutorialHelper : IEntityHelper
    {
        public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
        {
          
            if (Params.GSBad(gs) || quantity < 1) return false;

            ITutorialService iths = gs.fact.GetInstance<ITutorialService>() as ITutorialService;

            Tutorial tut = gs.data.Get<Tutorial>(entityKey);

            // An id with no matching tutorial is still reported as success, so the reward counts
            // as given even though nothing starts.
            if (tut == null) return true;
            
            Result res = iths.StartTutorial(gs, tut.NameId);
            // Only a successful start is recorded in gs.rs; a null or failed result from
            // StartTutorial is dropped, and true is still returned.
            if (res != null && res.Ok)
                gs.rs.AddResult(res);

            return true;
        }

        public object GetKey()
        {
            return 9;

        }

        //  Just used if reward time uses "none"
        public string GetDataPropertyName()
        {
            return "Tutorials";
        }

        //  Must implement ISetupDictionary for IEntityHelper objects
        public object Find(GameState gs, int id)
        {
            if (gs == null || gs.data == null) return null;

            return gs.data.Get<Tutorial>(id);

        }

        public bool CanGetMore(GameState gs, int entityKey, long quantity)
        {
            if (gs == null || gs.ch == null) return false;
            // A character with no Tutorials list has done none, so every tutorial is still
            // available.
            if (gs.ch.Tutorials == null) return true;

            foreach (CharacterTutorial t in gs.ch.Tutorials)
            {
                if (t.TutorialId == entityKey) return false;
            }

            return true;
        }

    }
}
