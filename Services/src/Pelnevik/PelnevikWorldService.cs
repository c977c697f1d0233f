/*
 * Loads world and zone data for Pelnevik and adds another player's animals when the player visits
 * that player's ranch. After the base load, the room id names the ranch owner. That id is stored
 * on the current character, and in the player-ranch zone it is used to load the owner's animals
 * into VisitingAnimals.
 */
using System;
using System.Collections.Generic;
using Common;
using Domain;
using Domain.Rpg;
using Domain.Pelnevik;
using Services.Rpg;

namespace Services.Pelnevik
{
    public class PelnevikWorldService : WorldService
    {
        /// <summary>
        /// The base LoadWorldAndZoneComm must produce this subclass for the ranch handling below to
        /// run.
        /// </summary>
        public override WorldAndZoneData CreateWorldAndZoneData()
        {
            return new PelnevikWorldAndZoneData();
        }

        public const int MarketplaceZoneId = 5000;
        public const int PlayerRanchZoneId = 10000;

        public override Result LoadWorldAndZoneComm(GameState gs, Command comm)
        {
            Result fake = base.LoadWorldAndZoneComm(gs, comm);

            if (fake != null && fake.Data != null)
            {
                PelnevikWorldAndZoneData data = fake.Data as PelnevikWorldAndZoneData;

                long visitingownerId = 0;

                if (data != null && !string.IsNullOrEmpty(data.RoomId))
                {
                    // Every "Ranch" is removed and the rest is parsed: "Ranch42" gives owner 42,
                    // while a rest that cannot be parsed leaves 0.
                    string stripped = data.RoomId.Replace("Ranch", "");

                    long.TryParse(stripped, out visitingownerId);
                }

                PelnevikCharacter firstChar = gs.ch as PelnevikCharacter;

                // The id is set whenever data loads, so a room id that names no owner resets it to
                // 0.
                if (firstChar != null)
                    firstChar.VisitingRanchOfThisUserDatabaseId = visitingownerId;

                if (data == null || firstChar == null || gs.user == null || firstChar.VisitingRanchOfThisUserDatabaseId == 0 || firstChar.VisitingRanchOfThisUserDatabaseId == gs.user.DatabaseId || data.ZoneData == null || data.ZoneData.Id != PlayerRanchZoneId)
                    return fake;

                IAnimalDataService animalDataService = gs.fact.GetInstance<IAnimalDataService>();

                IList<Animal> animals = animalDataService.LoadUserAnimals(gs, firstChar.VisitingRanchOfThisUserDatabaseId);

                if (animals != null)
                {
                    data.VisitingAnimals = new List<Animal>();

                    foreach (var animal in animals)
                    {
                        // Animals flagged InPasture are left out of the visitor's view.
                        if (!animal.HasFlag(AnimalFlags.InPasture))
                        {
                            data.VisitingAnimals.Add(animal);
                        }
                    }
                }
            }

            return fake;
        }
    }
}
