/*
 * Extends the RPG game-state service so that animals are loaded and saved along with user data.
 * Each override runs the base step first and then works on the animal lists. LoadEditorUserData
 * fills gs.editorAnimals for the loaded user, SaveEditorUserData writes those animals back, and
 * SaveUserData writes gs.animals. The clear and delete overrides only delegate to the base.
 */
using Common;
using Domain;
using Services.Rpg;
using Domain.Pelnevik;

namespace Services.Pelnevik
{
    public class PelnevikGameStateService : RpgGameStateService
    {
        public override void ClearEditorUserData(EditorGameState gs)
        {
            base.ClearEditorUserData(gs);
        }

        public override void DeleteEditorUserData(EditorGameState gs, IUserStub stub)
        {
            base.DeleteEditorUserData(gs, stub);
        }

        public override void LoadEditorUserData(EditorGameState gs, string userId)
        {
            base.LoadEditorUserData(gs, userId);

            // This check runs after the base call, so whatever gs.user holds once the base load
            // returns decides whose animals are fetched, by DatabaseId.
            if (gs != null && gs.fact != null && gs.user != null)
            {
                IAnimalDataService animalService = gs.fact.GetInstance<IAnimalDataService>();
                gs.editorAnimals = animalService.LoadUserAnimals(gs, gs.user.DatabaseId);
            }
        }

        public override void SaveEditorUserData(EditorGameState gs)
        {
            base.SaveEditorUserData(gs);

            if (gs != null && gs.fact != null && gs.user != null)
            {
                IAnimalDataService animalService = gs.fact.GetInstance<IAnimalDataService>();

                if (gs.editorAnimals != null)
                {
                    // Each animal gets its own Save call, one after another.
                    foreach (var animal in gs.editorAnimals)
                    {
                        animalService.Save(gs, animal);
                    }
                }
            }
        }

        public override void SaveUserData(GameState gs)
        {
            base.SaveUserData(gs);

            // Without a user, the method returns after the base save and writes no animals.
            if (gs == null || gs.fact == null || gs.user == null)
                return;

            if (gs.animals != null)
            {
                IAnimalDataService animalService = gs.fact.GetInstance<IAnimalDataService>();

                foreach (var animal in gs.animals)
                {
                    animalService.Save(gs, animal);
                }
            }
        }
    }
}
