/*
 * Runs guild commands for the current player. Each *Comm method checks the game state and command
 * with Params.Bad, reads ids, amounts or objects from the command, applies its rules, and answers
 * with a Result carrying a message, a success flag and optional data. Storage goes through
 * IGuildDataService and money through CurrencyService, both obtained from gs.fact. Rank follows
 * the tier number, with 1 the highest: creating a guild makes tiers 1 to 5 and places the founder
 * in tier 1, whose Flags have every bit set. Most administrative commands call CanPerformAction,
 * which tests the caller's tier Flags against a GuildActionsList bit; promotion and removal also
 * require the target to sit below the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;



using Common;
using Domain;
using Domain.Guilds;


namespace Services.Guilds
{
    public class GuildService : IService 
    {
        /// <summary>
        /// Settings key whose value is the gold price of founding a guild; GetGuildStartCost reads
        /// it.
        /// </summary>
        public const string GuildStartCost = "GuildStartCost";


        /// <summary>
        /// Search criteria come from the command's variables, as described on the data service's
        /// SearchGuilds. Once the parameters pass, Ok is true even when nothing matches.
        /// </summary>
        public Result SearchGuildsComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            IGuildDataService dataServ = gs.fact.GetInstance<IGuildDataService>();

            return new Result() { Ok=true, Data = dataServ.SearchGuilds(gs, comm) };
        }

        /// <summary>
        /// A missing guild gives a failed Result; a found one carries the full guild with its
        /// members, tiers and applications.
        /// </summary>
        public Result ShowGuildComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            long guildId = comm.GetLong("guildid");

            IGuildDataService dataServ = gs.fact.GetInstance<IGuildDataService>();

            FullGuild fg = dataServ.LoadFullGuild(gs, guildId);

            if (fg != null)
            {
                return new Result() { Ok = true, Data = fg };
            }
            
            return new Result("Guild was not found.", false);
        }

        public Result CreateGuildComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);


            // CreateGuild charges the founder and saves the guild. It is saved again below, and
            // because SaveGuildObject assigns an Id only when it is below 1, the second save
            // reuses the row the first one created.
            Guild guild = comm.Data as Guild;

            Guild tguild = CreateGuild(gs,guild);
            if (tguild != null)
            {
                IGuildDataService dataServ = gs.fact.GetInstance<IGuildDataService>();

                if (dataServ.SaveGuild(gs, tguild))
                {
                    List<GuildTier> gtierList = new List<GuildTier>();
                    // Five tiers, named "Tier 1" to "Tier 5", are saved with the new guild's Id.
                    // Only tier 1 gets Flags -1, with all bits set, so CanPerformAction lets its
                    // members take any action; tiers 2 to 5 keep whatever Flags NewTier gives
                    // them.
                    for (int i = 1; i <= 5; i++)
                        { 
                        GuildTier tier = dataServ.NewTier();
                        tier.Tier = i;
                        tier.Name = "Tier " + i;
                        tier.GuildId = tguild.Id;

                        if(i==1)
                        {
                            tier.Flags = -1;
                        }

                        gtierList.Add(tier);

                        dataServ.SaveGuildTier(gs, tier);
                    }

                    // The creator joins at tier 1, the rank holding every permission.
                    GuildMember plmember = dataServ.NewMember();
                    plmember.GuildId=tguild.Id;
                    plmember.UserId = gs.user.DatabaseId;
                    plmember.Tier = 1;

                    dataServ.SaveGuildMember(gs, plmember);


                    // Name is the same string ShowGuildHandler.GetKey returns; Data is the plain
                    // Guild.
                    return new Result("Guild Created!", true) { Name = "ShowGuild", Data=tguild };
                }


            }

            return new Result("Failed to create guild", false);

        }

        /// <summary>
        /// Requires a name, an owner id equal to the current user and a subscription, then charges
        /// the start cost in gold before saving. Example: with the setting at 500 and 300 gold it
        /// returns null; with 800 gold it deducts 500 and saves. A missing or unparsable setting
        /// gives a cost of 0, which blocks creation.
        /// </summary>
        public Guild CreateGuild(GameState gs, Guild guild)
        {
            if (Params.GSBad(gs)) return null;

            if (guild == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(guild.Name) || guild.OwnerId != gs.user.DatabaseId)
            {
                return null;
            }
            //Ownership, subscription check

            if (!gs.user.IsSubscriber(gs))
            {
                return null;
            }


            int gcost = GetGuildStartCost(gs);

            CurrencyService currServ = gs.fact.GetInstance<CurrencyService>();
            Int64 paym = currServ.GetQuantity(gs, (int)CurrencyTypeList.GoldId);

            if (gcost < 1) { return null; }

            if (paym < gcost) { return null; }

            // The charge is a negative AddCurrency of gcost; if it reports failure, nothing is
            // saved.
            bool paid = currServ.AddCurrency(gs, (int)CurrencyTypeList.GoldId, gcost * -1, 0, (int)ItemGroupList.BankThing, 0, gcost, "Create", false, true, true, "");

            if (!paid) return null;

           
            IGuildDataService gServ = gs.fact.GetInstance<IGuildDataService>();

            if (gServ.SaveGuild(gs, guild))
            {
                return guild;
            }

            return null;

        }

        /// <summary>
        /// Reads the GuildStartCost setting as an integer. TryParse leaves 0 for a missing or
        /// non-numeric value: "abc" gives 0 and "250" gives 250.
        /// </summary>
        public int GetGuildStartCost(GameState gs)
        {
            if (gs == null || gs.fact==null)
            {
                return 0;
            }

            CurrencyService cserv = gs.fact.GetInstance<CurrencyService>();


            //settings
            string sp = gs.settings.Find(GuildStartCost);


            int gcost = 0;

            int.TryParse(sp, out gcost);

            return gcost;
        }

        /// <summary>
        /// Copies only Message onto the stored application; the method is virtual so a subclass can
        /// carry over more fields.
        /// </summary>
        public virtual void UpdateOldApplicationData(GuildApplication oldApp, GuildApplication newApp)
        {
            if (oldApp == null || newApp == null)
            {
                return;
            }

            oldApp.Message = newApp.Message;

        }


        public Result ApplyToGuildComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            IGuildDataService gServ =  gs.fact.GetInstance<IGuildDataService>();

            GuildApplication app = comm.Data as GuildApplication;
            if (app == null)
            {
                return new Result("No application found!", false);
            }

            // The applicant is the current user, which overwrites any UserId sent in the data.
            app.UserId = gs.user.DatabaseId;

            IList<GuildApplication> applist = gServ.GetGuildApplications(gs, app.GuildId);
            GuildApplication curapp = null;

            if (applist != null)
            {
                for (int i = 0; i < applist.Count; i++)
                { 
                    if(applist[i].GuildId==app.GuildId && applist[i].UserId==app.UserId) 
                    {
                        curapp = applist[i];
                        break;
                    }
                }

                // An earlier application by the same user to the same guild is updated in place.
                // Its message is refreshed and the stored object, with its existing Id, is saved,
                // so no second row is created.
                if (curapp != null)
                {
                    UpdateOldApplicationData(curapp, app);
                    app = curapp;
                }
            }

            if (gServ.SaveGuildApplication(gs, app))
            {
                return new Result("Application " + (curapp!=null ? "updated" : "sent"), true);
            }
            else
            {
                return new Result("Application could not be sent.", false);
            }

        }

        public Result PromoteGuildMemberComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            IGuildDataService gServ = gs.fact.GetInstance<IGuildDataService>();

            long guildId = comm.GetLong("guildid");
            long userId = comm.GetLong("userid");
            int newTier = comm.GetInt("tier");

            // Loads the caller's own membership and tier record first; that tier's number is the
            // rank compared below.
            GuildMember tmember = gServ.GetGuildMember(gs,guildId,gs.user.DatabaseId);
            if (tmember == null)
            {
                return new Result("You aren't in this guild", false);
            }

            GuildTier gtier = gServ.GetGuildTier(gs, guildId, tmember.Tier);
            if (gtier == null)
            {
                return new Result("Your tier was not found.", false);
            }

            GuildMember member = gServ.GetGuildMember(gs, guildId, userId);
            if (member == null)
            {
                return new Result("That member isn't in this guild", false);
            }

            // The target must rank strictly below the caller, and the new tier may not be above
            // the caller's. Example: a caller at tier 2 may move a tier-4 member to 2, 3 or 5 but
            // not to 1, and cannot change a tier-2 member.
            if (member.Tier <= gtier.Tier || newTier<gtier.Tier)
            {
                return new Result("You can't promote or demote someone who's at your tier or higher.", false);
            }

            member.Tier = newTier;
            if (gServ.SaveGuildMember(gs, member))
            {
                return new Result("Tier updated", true);
            }

            return new Result("Tier failed to update", false);
        }


        public Result AdmitGuildMemberComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            IGuildDataService gServ = gs.fact.GetInstance<IGuildDataService>();

            long guildId = comm.GetLong("guildid");
            long userId = comm.GetLong("userid");

            Guild tgld = gServ.LoadGuild(gs, guildId);
            if (tgld == null)
            {
                return new Result("That guild doesn't exist!", false);
            }

            // Only guilds whose GuildTypeId is 1 accept players through this command.
            if (tgld.GuildTypeId != 1)
            {
                return new Result("This is not the correct kind of guild to add players!", false);
            }

            if (!CanPerformAction(gs, gs.user.DatabaseId, guildId, (int)GuildActionsList.AddPlayers))
            {
                return new Result("You can't add people to this guild!", false);
            }

            GuildApplication app = gServ.GetGuildApplication(gs, guildId, userId);
            if (app == null)
            {
                return new Result("This user didn't apply to this guild.", false);
            }

            GuildMember member = gServ.GetGuildMember(gs, guildId, userId);
            if (member != null)
            {
                return new Result("This user is already in this guild.", false);
            }

            IList<GuildTier> tierList = gServ.GetGuildTiers(gs, guildId);
            if (tierList == null)
            {
                return new Result("This guild has no tier", false);
            }

            // The new member gets the highest tier number present, which is the lowest rank; with
            // the default tiers 1 to 5 that is tier 5. An empty list leaves 0, which fails the
            // check below.
            int newtierId = 0;
            for (int i = 0; i < tierList.Count; i++)
            {
              if (tierList[i].Tier > newtierId)
                  {
                 newtierId=tierList[i].Tier;
              }

            
            }

            if (newtierId < 1)
            {
                return new Result("That new tier doesn't exist!", false);
            }

            GuildMember newMember = gServ.NewMember();
            newMember.UserId = userId;
            newMember.GuildId = guildId;
            newMember.Tier = newtierId;

            // The application is deleted only after the membership saves, and the result of that
            // delete is not checked.
            if (gServ.SaveGuildMember(gs, newMember))
            {
                gServ.DeleteGuildApplication(gs, app);

                return new Result("Member added.", true);
            }

            return new Result("Failed to add new member.", false);
        }


        /// <summary>
        /// Turns down a user's application: whoever may admit players to the guild may refuse
        /// them, and the application is deleted.
        /// </summary>
        public Result DenyGuildAdmissionComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            IGuildDataService gServ = gs.fact.GetInstance<IGuildDataService>();

            long guildId = comm.GetLong("guildid");
            long userId = comm.GetLong("userid");

            Guild tgld = gServ.LoadGuild(gs, guildId);
            if (tgld == null)
            {
                return new Result("That guild doesn't exist!", false);
            }

            if (!CanPerformAction(gs, gs.user.DatabaseId, guildId, (int)GuildActionsList.AddPlayers))
            {
                return new Result("You can't turn down applications to this guild!", false);
            }

            GuildApplication app = gServ.GetGuildApplication(gs, guildId, userId);
            if (app == null)
            {
                return new Result("This user didn't apply to this guild.", false);
            }

            if (gServ.DeleteGuildApplication(gs, app))
            {
                // The deleted application is returned as Data.
                return new Result("Application denied.", true) { Data = app };
            }

            return new Result("Failed to deny the application.", false);
        }


        public Result RemoveGuildMemberComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);


            long guildId = comm.GetLong("guildid");
            long userId = comm.GetLong("userid");

            IGuildDataService gServ = gs.fact.GetInstance<IGuildDataService>();

            Guild tgld = gServ.LoadGuild(gs, guildId);
            if (tgld == null)
            {
                return new Result("That guild doesn't exist!", false);
            }

            // The owner may not remove themself. Anyone else who targets themself reaches the tier
            // check, where equal tiers also fail.
            if (userId == gs.user.DatabaseId)
            {
                if (userId == tgld.OwnerId)
                {
                    return new Result("You can't remove yourself from your own guild.", false);
                }
            }

            // Requires the RemovePlayers bit on the caller's tier; CanPerformAction returns false
            // when the caller is not a member.
            if (!CanPerformAction(gs, gs.user.DatabaseId, guildId, (int)GuildActionsList.RemovePlayers))
            {
                return new Result("You can't remove people from this guild.", false);
            }



            GuildMember member = gServ.GetGuildMember(gs, guildId, gs.user.DatabaseId);
            if (member == null)
            {
                return new Result("You aren't in this guild", false);
            }

            GuildTier gtier = gServ.GetGuildTier(gs, guildId, member.Tier);
            if (gtier == null)
            {
                return new Result("Your tier was not found.", false);
            }

            GuildMember tarMember = gServ.GetGuildMember(gs, guildId, userId);
            if (tarMember == null)
            {
                return new Result("That member isn't in this guild", false);
            }

            // The target must rank strictly lower: a tier-2 caller can remove members at tier 3
            // and below.
            if (!(tarMember.Tier > gtier.Tier))
            {
                return new Result("You can't remove someone at your tier or higher.", false);
            }

            if (gServ.DeleteGuildMember(gs, tarMember))
            {
                return new Result("Member removed.", true);
            }

            return new Result("Failed to remove member", false);

        }

        /// <summary>
        /// Moves currency of the CoppaId type from the player into the guild's Money column. The
        /// amount must be positive and covered by the player's balance, and the caller needs the
        /// DepositMoney bit.
        /// </summary>
        public Result DepositGuildMoneyComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            IGuildDataService gServ = gs.fact.GetInstance<IGuildDataService>();

            long guildId = comm.GetLong("guildid");

            Guild tgld = gServ.LoadGuild(gs, comm.GetLong("guildid"));
            if (tgld == null)
            {
                return new Result("Couldn't find guild", false);
            }

            long amount = comm.GetLong("amount");
            if (amount <= 0)
            {
                return new Result("You can't add a negative amount to a guild vault.",false);
            }

            CurrencyService cserv = gs.fact.GetInstance<CurrencyService>();
            long moneyAmt = cserv.GetQuantity(gs, (int)CurrencyTypeList.CoppaId);

            if (moneyAmt < amount)
            {
                return new Result("You don't have enough money to deposit into the guild vault.", false);
            }

            if (!CanPerformAction(gs, gs.user.DatabaseId, guildId, (int)GuildActionsList.DepositMoney))
            {
                return new Result("You aren't allowed to add money into this guild.", false);
            }

            // The vault is credited first; the player is debited and the character saved only if
            // that increment succeeds.
            if (gServ.AddAmount(gs, guildId, "Money", amount))
            {
                cserv.AddCurrency(gs, (int)CurrencyTypeList.CoppaId, amount*-1, 0, (int)ItemGroupList.BankThing, (int)guildId, amount, "Add", false, false, false, "");


                ICharacterService charServ = gs.fact.GetInstance<ICharacterService>();
                charServ.Save(gs.ch, gs.repoFact, "");
            }


            return new Result("Money deposited", true);
        }


        /// <summary>
        /// Reverses a deposit: a negative AddAmount reduces the guild's Money, and only when that
        /// succeeds is the player credited and the character saved. The caller needs the
        /// WithdrawMoney bit.
        /// </summary>
        public Result WithdrawGuildMoneyComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            IGuildDataService gServ = gs.fact.GetInstance<IGuildDataService>();

            long guildId = comm.GetLong("guildid");

            Guild tgld = gServ.LoadGuild(gs, comm.GetLong("guildid"));
            if (tgld == null)
            {
                return new Result("Couldn't find guild", false);
            }

            long amount = comm.GetLong("amount");
            if (amount <= 0)
            {
                return new Result("You can't withdraw a negative amount from a guild vault.", false);
            }

            CurrencyService cserv = gs.fact.GetInstance<CurrencyService>();

            if (!CanPerformAction(gs, gs.user.DatabaseId, guildId, (int)GuildActionsList.WithdrawMoney))
            {
                return new Result("You aren't allowed to add money into this guild.", false);
            }

            if (gServ.AddAmount(gs, guildId, "Money", amount*-1))
            {
                cserv.AddCurrency(gs, (int)CurrencyTypeList.CoppaId, amount, 0, (int)ItemGroupList.BankThing, (int)guildId, amount, "Add", false, false, true, "");


                ICharacterService charServ = gs.fact.GetInstance<ICharacterService>();
                charServ.Save(gs.ch, gs.repoFact, "");

                return new Result("Money withdrawn", true);
            }

            return new Result("Could not withdraw money.", false);


        }

        /// <summary>
        /// The whole Guild object sent in the command is what gets saved, after EditGuild is
        /// checked against its Id.
        /// </summary>
        public Result SetGuildInfoComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);


            IGuildDataService gServ = gs.fact.GetInstance<IGuildDataService>();

            Guild guild = comm.Data as Guild;

            if (guild == null)
            {
                return new Result("Couldn't find guild", false);
            }

            if (!CanPerformAction(gs, gs.user.DatabaseId, guild.Id, (int)GuildActionsList.EditGuild))
            {
                return new Result("You can't edit this guild's info.", false);
            }


            if (!gServ.SaveGuild(gs, guild))
            {
                return new Result("Failed to save guild info", false);
            }

            return new Result("Guild info updated", true);
        }

        public Result SetGuildTiersComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);


            IGuildDataService gServ = gs.fact.GetInstance<IGuildDataService>();

            IList<GuildTier> tierList = comm.Data as IList<GuildTier>;

            if (tierList == null || tierList.Count<1)
            {
                return new Result("No guild tiers were updated.", false);
            }

            // Every tier must carry an Id and belong to the same guild; tiers for guild 7 followed
            // by guild 8 fail on the second. Each one is matched to the stored tier with the same
            // guild and tier number, and its Id is replaced by the stored one. The save below then
            // updates that row rather than one named by the client's Id.
            long checkGldId = 0;

            //verifications
            for (int i = 0; i < tierList.Count; i++)
            {
                GuildTier tier = tierList[i];
                if (tier.Id < 1)
                {
                    return new Result("Tier had no initial Id",false);
                }

                if (checkGldId > 0)
                {
                    if (tier.GuildId != checkGldId)
                    {
                        return new Result("Cannot save tiers from different guilds.", false);
                    }
                }

                checkGldId = tier.GuildId;

                var ctier = gServ.GetGuildTier(gs, tier.GuildId, tier.Tier);
                if (ctier == null)
                {
                    return new Result("Tier was not found.", false);
                }
                if (ctier.Id != tier.Id)
                {
                    tier.Id = ctier.Id;
                }

            }


            // Permission is checked once, after the loop, for the single guild that all tiers
            // belong to.
            if (!CanPerformAction(gs, gs.user.DatabaseId, checkGldId, (int)GuildActionsList.EditGuild))
            {
                return new Result("You can't edit this guild's tiers.", false);
            }

            // Saving stops at the first failure; tiers saved before it stay saved.
            bool allSaved = true;
            //actual save
            for (int i = 0; i < tierList.Count; i++)
            {
                if (!gServ.SaveGuildTier(gs, tierList[i]))
                {
                    allSaved = false;
                    break;
                }
            }
           
            if (!allSaved)
            {
                return new Result("Failed to save all guild tiers", false);
            }

            return new Result("Guild tiers updated", true);
        }


        /// <summary>
        /// Looks up the user's membership and that member's tier in the guild. If either is
        /// missing, the overload below refuses.
        /// </summary>
        public bool CanPerformAction(GameState gs, long userId, long guildId, int action)
        {
            if(gs==null || gs.repoFact == null || gs.fact==null)
                {
                    return false;
                }

            IGuildDataService gServ = gs.fact.GetInstance<IGuildDataService>();

            GuildMember mem = gServ.GetGuildMember(gs, guildId, userId);

            GuildTier tier = null;
            if (mem != null)
            {
                tier = gServ.GetGuildTier(gs, guildId, mem.Tier);
            }


            return CanPerformAction(gs, userId, mem, tier, action);
            
        }

        /// <summary>
        /// Refuses unless the member belongs to userId and the tier to the member's guild, then
        /// tests action as a bit mask. Flags 6 with action 4 gives 4 and is allowed; Flags 3 with
        /// action 4 gives 0 and is refused. Flags -1 has every bit set and allows any nonzero
        /// action.
        /// </summary>
        public bool CanPerformAction(GameState gs, long userId, GuildMember mem, GuildTier tier, int action)
        {

            if(gs==null || mem == null || tier == null)
                {
                    return false;
            }
            
            if(mem.UserId != userId)
                {
                return false;
            }
            
            if(mem.GuildId!=tier.GuildId)
            {
                return false;
            }
            
            if((tier.Flags & action)==0)
                {
                return false;
            }
            
    
            return true;
        }

        /// <summary>
        /// Lists the guilds for the userid in the command, which need not be the current user.
        /// </summary>
        public virtual Result GetUserGuildsComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);


            IGuildDataService gServ = gs.fact.GetInstance<IGuildDataService>();

            return new Result() { Ok = true, Data = gServ.GetUserGuilds(gs, comm.GetLong("userid")) };
        }

        /// <summary>
        /// Scans the already loaded Members of the FullGuild for the current user's DatabaseId; it
        /// reads nothing from storage.
        /// </summary>
        public virtual bool IsGuildMember(GameState gs, FullGuild guild)
        {
            if (gs == null || gs.user == null || guild == null || guild.Data == null || guild.Members==null)
            {
                return false;
            }

            for (int m = 0; m < guild.Members.Count; m++)
            {
                if (guild.Members[m].UserId == gs.user.DatabaseId) { return true; }
            }

            return false;
        }
    }
}
