/*
 * Adds animal membership to the guild commands. To admit an animal, the guild must be type 2, the
 * animal must have applied, and the caller needs AdmitNewMember permission; the command creates a
 * guild-animal link and then deletes the application. A link can be removed by the animal's owner
 * or by a user with RemoveMember permission. Listing a user's guilds also includes guilds reached
 * through the user's animals, and a user counts as a member when any of their loaded animals is
 * linked to the guild. Data access goes through the guild data service from the object factory.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Domain;
using Domain.Guilds;
using Services.Guilds;
using Domain.Pelnevik;

namespace Services.Pelnevik
{
    public class PelnevikGuildService : GuildService
    {
        /// <summary>
        /// After the base copy, the animal id is copied as well, but only when both applications
        /// are Pelnevik applications; otherwise only the base behavior applies.
        /// </summary>
        public override void UpdateOldApplicationData(GuildApplication oldApp, GuildApplication newApp)
        {
            base.UpdateOldApplicationData(oldApp, newApp);

            PelnevikGuildApplication vGuildOld = oldApp as PelnevikGuildApplication;
            PelnevikGuildApplication vGuildNew = newApp as PelnevikGuildApplication;

            if (vGuildOld != null && vGuildNew != null)
            {
                vGuildOld.AnimalId = vGuildNew.AnimalId;
            }
        }

        public Result AdmitGuildAnimalComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);

            // The factory is asked for IGuildDataService, but the methods used next exist only on
            // PelnevikGuildDataService, so the registered instance must be that class.
            PelnevikGuildDataService dataService = gs.fact.GetInstance<IGuildDataService>() as PelnevikGuildDataService;

            long guildId = comm.GetLong("guildid");
            long animalId = comm.GetLong("animalid");

            Guild guild = dataService.LoadGuild(gs, guildId);

            if (guild == null)
            {
                return new Result("That guild doesn't exist!", false);
            }

            // Type 2 is "Horse" in PelnevikGuildDataService.GetGuildTypeList; other guild types do
            // not accept animals.
            if (guild.GuildTypeId != 2)
            {
                return new Result("This is not the correct kind of guild to add animals!", false);
            }

            // The permission is checked for the caller, not for the animal's owner.
            if (!CanPerformAction(gs, gs.user.DatabaseId, guildId, (int)GuildMemberAction.AdmitNewMember))
            {
                return new Result("You can't add people to this guild!", false);
            }

            PelnevikGuildApplication gapp = dataService.GetGuildAnimalApplication(gs, guildId, animalId);

            if (gapp == null)
            {
                return new Result("This animal didn't apply to this guild.", false);
            }

            PelnevikGuildAnimal vanimal = dataService.GetGuildAnimal(gs, guildId, animalId);

            if (vanimal != null)
            {
                return new Result("This animal is already in this guild.", false);
            }

            PelnevikGuildAnimal va = dataService.NewAnimal();

            va.AnimalId = animalId;
            va.GuildId = guildId;

            va.Tier = 2;

            // The application is deleted only after the link is saved, so a failed save leaves the
            // application in place for another try; the result of DeleteGuildApplication is not
            // checked.
            if (dataService.SaveGuildAnimal(gs, va))
            {
                dataService.DeleteGuildApplication(gs, gapp);
                return new Result("Animal added.", true);
            }
            else
            {
                return new Result("Failed to add new animal.", false);
            }
        }

        public Result RemoveGuildAnimalComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);

            PelnevikGuildDataService dataService = gs.fact.GetInstance<IGuildDataService>() as PelnevikGuildDataService;

            if (dataService == null)
                return new Result("Internal database setup error", false);

            long guildId = comm.GetLong("guildid");
            long animalId = comm.GetLong("animalid");

            IAnimalDataService animDataService = gs.fact.GetInstance<IAnimalDataService>();

            Animal animal = animDataService.LoadSimple(gs, animalId);

            if (animal == null)
            {
                return new Result("This animal doesn't exist!", false);
            }

            // An owner can always remove their own animal, and anyone else needs RemoveMember in
            // this guild. Because the animal is loaded first, an unknown id fails before any
            // permission check.
            if (animal.OwnerId != gs.user.DatabaseId)
            {
                if (!CanPerformAction(gs, gs.user.DatabaseId, guildId, (int)GuildMemberAction.RemoveMember))
                {
                    return new Result("You can't remove animals from this guild.", false);
                }
            }

            PelnevikGuildAnimal vanimal = dataService.GetGuildAnimal(gs, guildId, animalId);

            if (vanimal == null)
            {
                return new Result("This animal isn't in the guild.", false);
            }

            if (dataService.DeleteGuildAnimal(gs, vanimal))
            {
                return new Result("Animal removed", true);
            }
            else
            {
                return new Result("Failed to remove animal", false);
            }
        }

        public Result GetAnimalGuildsComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);

            IPelnevikGuildDataService dataService = gs.fact.GetInstance<IGuildDataService>() as IPelnevikGuildDataService;

            return new Result() { Ok = true, Data = dataService.GetAnimalGuilds(gs, comm.GetLong("animalid")) };
        }

        public override Result GetUserGuildsComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);

            IPelnevikGuildDataService dataService = gs.fact.GetInstance<IGuildDataService>() as IPelnevikGuildDataService;

            long userId = comm.GetLong("userid");

            // The two lists are merged below, and a null from either source counts as an empty
            // list.
            IList<Guild> usersGuilds = dataService.GetUserGuilds(gs, userId);
            IList<Guild> usersAnimalsGuilds = dataService.GetUserAnimalGuilds(gs, userId);

            if (usersGuilds == null)
                usersGuilds = new List<Guild>();

            if (usersAnimalsGuilds == null)
                usersAnimalsGuilds = new List<Guild>();

            List<Guild> guildList = new List<Guild>(usersGuilds);

            // Adds each animal guild whose Id is not already in the user's own list. For example,
            // own guilds {1, 4} and animal guilds {4, 7} give {1, 4, 7}. Only the user's own list
            // is searched, so a repeat inside the animal list itself would be added twice.
            foreach (var otherGuild in usersAnimalsGuilds)
            {
                bool foundIt = false;
                
                foreach (var busersGuild in usersGuilds)
                {
                    if (otherGuild.Id == busersGuild.Id)
                    {
                        foundIt = true;
                        break;
                    }
                }

                if (!foundIt)
                {
                    guildList.Add(otherGuild);
                }
            }

            return new Result() { Ok = true, Data = guildList };
        }

        /// <summary>
        /// A user who is not a member under the base rule still counts as one when an animal in
        /// gs.fullAnimals, matched by Data.Id, is among the guild's linked AnimalIds. This requires
        /// a PelnevikFullGuild whose Animals are loaded, as LoadFullGuild provides.
        /// </summary>
        public override bool IsGuildMember(GameState gs, FullGuild guild)
        {
            if (base.IsGuildMember(gs, guild))
                return true;

            if (gs == null || gs.user == null)
                return false;

            PelnevikFullGuild vGuild = guild as PelnevikFullGuild;

            if (vGuild == null)
                return false;

            if (vGuild.Animals == null)
                return false;

            if (gs.fullAnimals == null)
                return false;

            for (int i = 0; i < gs.fullAnimals.Count; i++)
            {
                for (int j = 0; j < vGuild.Animals.Count; j++)
                {
                    // Entries without Data are skipped, and the first match ends the search.
                    if (gs.fullAnimals[i].Data != null && gs.fullAnimals[i].Data.Id == vGuild.Animals[j].AnimalId)
                        return true;
                }
            }

            return false;
        }
    }
}
