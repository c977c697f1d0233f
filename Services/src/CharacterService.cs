/*
 * Character logic generic over the concrete character type T. It creates, loads, saves and deletes
 * characters of that type through a repository and fits loaded or new characters to the current
 * game data. LoadMyCharacter resolves which of the user's characters to use and falls back to
 * another stored character if that one fails to load. It then makes the character current in the
 * GameState and runs UpdateOnLoad. CreateCharComm builds a new character, registers a stub for it,
 * makes it current, gives it starting setup and rewards, and saves it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain;

namespace Services
{
	/// <summary>
	/// Service to do all logic for characters
	/// </summary>
	public class CharacterService<T> : ICharacterService, IService where T : Character
    {
        /// <summary>
        /// Checked by CreateCharComm against the user's character count. Static fields of a generic
        /// class are separate for each T, so every closed CharacterService&lt;T&gt; has its own
        /// value.
        /// </summary>
        public static int MaxChars = 4;

        public virtual Character StripCharacterForUpdate(GameState gs, Character ch)
        {
            return ch;
        }

        public virtual void UpdateFromLocalData(GameState gs, Character downloaded)
        {
            if (gs == null || gs.ch == null || downloaded == null) return;

            ITutorialService ts = gs.fact.GetInstance<ITutorialService>();

            // dont trust the server for tutorials data
            CharacterTutorial ctut = ts.GetCurrentTutorial(gs);
            // While a tutorial is in progress, the local tutorial list overwrites the downloaded
            // one.
            if (ctut != null)
            {
                downloaded.Tutorials = gs.ch.Tutorials;
            }
        }

        public virtual Character CreateSimpleCharacter(GameState gs, Character ch)
        {
            // The object comes from CreateCharacterObject, so it has type T. Only Id, Name and
            // UserId are copied from ch.
            Character ch1 = CreateCharacterObject();
            // just copy any data that doesnt get copied anywhere else like class-specific things   
            if (ch != null)
            {
                ch1.Id = ch.Id;
                ch1.Name = ch.Name;
                ch1.UserId = ch.UserId;
            }

            return ch1;
        }

        /// <summary>
        /// If this character needs to be created as soon as a user is logged in then this should just return true
        /// </summary>
        /// <returns></returns>
        public virtual bool AutomaticallyCreateCharacter()
        {
            return true;
        }

        public virtual void Save(Character ch, IRepositoryFactory repoFact, string Id = "")
        {
            if (ch == null || repoFact == null) return;
            // Only a ch of type T, or a type derived from it, is saved; any other Character is
            // ignored.
            T ach = ch as T;
            if (ach == null) return;

            IRepository<T> repo = repoFact.Find<T>();
            repo.Save(ach, Id);
        }

        public virtual void Delete(Character ch, IRepositoryFactory repoFact)
        {
            if (ch == null || repoFact == null) return;
            T ach = ch as T;
            if (ach == null) return;

            IRepository<T> repo = repoFact.Find<T>();
            repo.Delete(ach);
        }

        public virtual Character Load(string id, IRepositoryFactory repoFact)
        {
            if (repoFact == null) return null;

            IRepository<T> repo = repoFact.Find<T>();
            return (Character)repo.Load(id);
        }

        public virtual Character LoadMyCharacter(GameState gs, string charId = "")
        {
            if (gs == null || gs.user == null || gs.user.Chars == null) return null;

            // An empty id means the user's current character.
            if (String.IsNullOrEmpty(charId))
            {
                charId = gs.user.Chars.CurrId;
            }

            // See if we're switching characters in this session
            CharacterStub stub = gs.user.Chars.GetStub(charId);
            // The in-memory character is returned without a repository load only when the
            // requested id is current and already loaded.
            if (charId == gs.user.Chars.CurrId)
            {
                if (gs.ch != null && gs.ch.Id == charId)
                {
                    // We don't need to change anything.
                    return gs.ch;
                }
            }

            // Load from db; an id that is not one of the user's characters loads nothing
            Character ch = stub != null ? Load(charId, gs.repoFact) : null;
            if (ch == null)
            {
                // Load second char if available, in case current one is busted
                if (gs.user.Chars.Stubs != null)
                {
                    // Tries stubs from last to first. The first one that loads becomes current,
                    // and the user record is saved so that choice persists.
                    for (int i = gs.user.Chars.Stubs.Count - 1; i >= 0; i--)
                    {
                        ch = Load(gs.user.Chars.Stubs[i].Id, gs.repoFact);
                        if (ch != null)
                        {
                            gs.user.Chars.CurrId = ch.Id;
                            charId = ch.Id;

                            IUserService us = gs.fact.GetInstance<IUserService>();
                            us.Save(gs.user, gs.repoFact);
                            break;
                        }
                    }
                }
                if (ch == null)
                {
                    return null;
                }
            }

            // stub was looked up for the requested id before any fallback ran, and gs.ch is
            // switched only when that stub exists.
            if (stub != null)
            {
                // The replaced character is kept in prevCh.
                gs.prevCh = gs.ch;
                gs.ch = ch;
                gs.user.Chars.CurrId = charId;
            }

            UpdateOnLoad(gs);

            return ch;
        }

        public virtual void UpdateCharVersion(GameState gs, Character ch)
        {
            if (gs == null || gs.data == null || ch == null) return;
            if (gs.data.CharVersion <= ch.Version) return;
        }

        public virtual void UpdateOnLoad(GameState gs)
        {
            if (gs == null || gs.ch == null) return;
            UpdateCharVersion(gs, gs.ch);

            // If your account is old and you don't have the tutorial data, assume u've beaten it
            if (gs.user != null && gs.user.CreatedOn < DateTime.UtcNow.AddMinutes(-5))
            {
                if (gs.ch.Tutorials == null) gs.ch.Tutorials = new List<CharacterTutorial>();
                // The scan does not stop at the first match, and duplicate entries for tutorial 1
                // are left as they are.
                bool exists = false;
                foreach (var t1 in gs.ch.Tutorials)
                {
                    if (t1.TutorialId == 1)
                    {
                        exists = true;
                    }
                }
                if (!exists)
                {
                    gs.ch.Tutorials.Add(new CharacterTutorial() { TutorialId = 1, Completed = true });
                }
            }

            if (gs.ch.Skins == null) gs.ch.Skins = new List<CharacterSkin>();

            // Make sure the character has all of the free skins
            if (gs.data != null && gs.data.Skins != null)
            {
                // Adds a CharacterSkin for each free skin in the game data that the character
                // lacks, matched by skin Id. Running this again adds nothing new.
                for (int i = 0; i < gs.data.Skins.Count; i++)
                {
                    Skin skin1 = gs.data.Skins[i];
                    if (!skin1.Free) continue;

                    bool exists = false;
                    for (int j = 0; j < gs.ch.Skins.Count; j++)
                    {
                        if (gs.ch.Skins[j].SkinId == skin1.Id)
                        {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists)
                    {
                        gs.ch.Skins.Add(new CharacterSkin() { SkinId = skin1.Id });
                    }
                }
            }
        }
        public virtual Result LoadCharDataComm(GameState gs, Command comm)
        {
            if (gs == null || gs.user == null || gs.data == null || gs.rs == null || comm == null)
                return new Result("Missing input data", false);

            // The command's charid variable selects the character; without it the current id is
            // used.
            string charId = comm.GetVar("charid");
            if (String.IsNullOrEmpty(charId) && gs.user.Chars != null)
                charId = gs.user.Chars.CurrId;

            var ch1 = LoadMyCharacter(gs, charId);

            // Ok reports whether a character was loaded; no message is set on failure.
            Result r = new Result()
            {
                Ok = ch1 != null,
                Name = "LoadCharData",
                Data = ch1,
            };
            return r;
        }

        // NOTE: does not save to database
        public virtual Character CreateCharacterObject()
        {
            // Builds a T through DomainUtils.DefaultConstructor; the as cast gives null if the
            // result is not a T.
            T ch = DomainUtils.DefaultConstructor(typeof(T)) as T;
            return ch;
        }

        public virtual Result CreateCharComm(GameState gs, Command comm)
        {
            if (gs == null || gs.user == null || gs.data == null || gs.rs == null || comm == null)
                return new Result("Bad params to character create", false);

            if (gs.user.Chars == null) gs.user.Chars = new CharacterList();

            // Counts existing stubs. For example, with MaxChars 4, a fifth character is refused.
            if (gs.user.Chars.GetCount() >= MaxChars)
                return new Result("Too many characters", false);

            // Creation goes through the factory's ICharacterService instead of this instance, so
            // the registered service decides the object's type.
            ICharacterService chsvc = gs.fact.GetInstance<ICharacterService>();
            Character ch = chsvc.CreateCharacterObject();
            // The id is the user id, then "x", then the next count; a user with two characters
            // gets the id ending in "x3". A stub already holding that id is reused instead of
            // building a new one.
            ch.Id = gs.user.Id + "x" + (gs.user.Chars.GetCount()+1);
            ch.UserId = gs.user.Id;
            ch.Name = comm.GetVar("name");
            if (String.IsNullOrEmpty(ch.Name)) ch.Name = gs.user.Name;
            CharacterStub stub = gs.user.Chars.GetStub(ch.Id);
            if (stub == null)
            {
                stub = CreateCharacterStub();
                CopyDataFromCharacterToStub(gs, ch, stub);
            }
            gs.user.Chars.AddStub(stub);


            // The new character becomes current before setup, because SetupNewCharacter and Save
            // both work on gs.ch.
            gs.prevCh = gs.ch;
            gs.ch = ch;
            gs.user.Chars.CurrId = ch.Id;

            // give it the default stuff
            SetupNewCharacter(gs, comm);

            GlobalRewardService ers = gs.fact.GetInstance<GlobalRewardService>();
            ers.CheckGlobalRewards(gs);

            Save(gs.ch, gs.repoFact);

            Result r = new Result()
            {
                Ok = true,
                Data = gs.ch,
            };
            return r;
        }

        public virtual CharacterStub CreateCharacterStub()
        {
            return new CharacterStub();
        }
        public virtual void CopyDataFromCharacterToStub(GameState gs, Character ch, CharacterStub stub)
        {
            if (ch == null || stub == null) return;

            stub.Id = ch.Id;
            stub.Name = ch.Name;
            stub.Level = ch.Level;
        }
        public virtual bool SetupNewCharacter(GameState gs, Command comm)
        {
            if (gs == null || gs.fact == null || gs.ch == null || gs.data == null) return false;

            // A non-empty name variable in the command replaces the current name.
            if (comm != null && !String.IsNullOrEmpty(comm.GetVar("name")))
                gs.ch.Name = comm.GetVar("name");

            // give him money so he can buy things
            if (gs.data.StartMoney > 0)
            {
                Services.CurrencyService cs = gs.fact.GetInstance<CurrencyService>();
                cs.AddCurrency(gs, CurrencyType.Money, gs.data.StartMoney, 0, 0, 0, 0, "", false, false, true);
            }

            Services.MapService ms = gs.fact.GetInstance<MapService>();
            // Runs even when no start money is configured.
            ms.CreateDefaultMap(gs);

            return true;
        }
        public virtual void CopyDataFromTo(Character from, Character to)
        {
            if (from == null || to == null) return;

            // Only the Id is copied.
            to.Id = from.Id;
        }
    }
}
