/*
 * Entity helper for skins, which a character owns at most once. GiveReward adds a CharacterSkin to
 * the character and records an "AddSKin" result. CanGetMore is false once the character's Skins
 * list holds the id.
 */
using System.Collections.Generic;

using Common;
using Domain;
using Domain.Rpg;

namespace Services.Entity
{
    public class SkinHelper : IEntityHelper
    {
        public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
        {
          
            if (Params.GSBad(gs) || quantity < 1) return false;

            // Add the ID to character, give reward if the character doesn't already have it.
            if (gs.ch.Skins == null) gs.ch.Skins = new List<CharacterSkin>();

            // The skin must exist in game data; an unknown key fails the reward before the
            // character is touched, apart from the empty list that may just have been created.
            Skin skin = gs.data.Get<Skin>(entityKey);

            if (skin == null) return false;

            // A skin the character already owns counts as success. No duplicate entry is added and
            // no result is recorded.
            foreach (CharacterSkin achid in gs.ch.Skins)
                if (achid.SkinId == entityKey)
                    return true;

            CharacterSkin chskin = new CharacterSkin() { SkinId = entityKey };
            gs.ch.Skins.Add(chskin);

            // The result carries the new CharacterSkin in Data, so whoever reads the results can
            // see what was added.
            gs.rs.AddResult(new Result { Ok = true, Name = "AddSKin", Data = chskin });

            return true;

        }

        public object GetKey()
        {
            return 5;
            
        }

        //  Just used if reward time uses "none"
        public string GetDataPropertyName()
        {
            return "Skins";
        }

        //  Must implement ISetupDictionary for IEntityHelper objects
        public object Find(GameState gs, int id)
        {
            if (gs == null || gs.data == null) return null;

            return gs.data.Get<Skin>(id);

        }

        public bool CanGetMore(GameState gs, int entityKey, long quantity)
        {
            if (gs == null || gs.ch == null) return false;
            // A character with no Skins list yet owns none, so any skin can still be obtained.
            if (gs.ch.Skins == null) return true;

            foreach (CharacterSkin s in gs.ch.Skins)
            {
                if (s.SkinId == entityKey) return false;
            }

            return true;
        }

    }
}
