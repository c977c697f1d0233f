/*
 * Extends the Rpg character service for Pelnevik characters. When a simple character copy is made,
 * the riding animal id is carried over. When the server loads the user's own character,
 * gs.fullAnimals is filled once with the user's animals wrapped as AnimalFull. Later calls keep
 * the list that is already there.
 */
using Domain;
using Domain.Pelnevik;
using Common;

namespace Services.Pelnevik
{
    public class PelnevikCharacterService : Rpg.RpgCharacterService<PelnevikCharacter, PelnevikCharacterStub>
    {
        public override Domain.Character CreateSimpleCharacter(GameState gs, Domain.Character ch)
        {
            PelnevikCharacter rch = ch as PelnevikCharacter;

            PelnevikCharacter node = base.CreateSimpleCharacter(gs, ch) as PelnevikCharacter;
            // The id is copied only when both the input and the base result are PelnevikCharacter.
            // Otherwise the base result is returned unchanged.
            if (rch != null && node !=null)
            {
                node.CurrentRidingAnimalId = rch.CurrentRidingAnimalId;
            }
            return node;
        }

        /// <summary>
        /// On the server the user's animals come with the character: the animal commands count
        /// them in gs.fullAnimals.
        /// </summary>
        public override Domain.Character LoadMyCharacter(GameState gs, string charId = "")
        {
            Domain.Character ch = base.LoadMyCharacter(gs, charId);
            // The list is filled only when it is still null, so an existing gs.fullAnimals is
            // never reloaded by this call.
            if (gs != null && gs.IsServer && gs.user != null && gs.fullAnimals == null)
                gs.fullAnimals = LoadFullAnimals(gs, gs.user.DatabaseId);
            return ch;
        }

        public static System.Collections.Generic.IList<AnimalFull> LoadFullAnimals(GameState gs, long ownerId)
        {
            System.Collections.Generic.List<AnimalFull> list = new System.Collections.Generic.List<AnimalFull>();
            IAnimalDataService ads = gs.fact.GetInstance<IAnimalDataService>();
            foreach (Animal animal in ads.LoadUserAnimals(gs, ownerId))
                list.Add(new AnimalFull() { Data = animal });
            return list;
        }
    }
}
