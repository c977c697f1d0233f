/*
 * Loads and saves events, their bets and their entries through repositories taken from the game
 * state's repository factory, and answers command-driven lookups and searches. The data methods
 * check the game state and its factory first, then fetch the needed repository. When any of these
 * is missing they return an empty list, null or false instead of throwing. Saves give a record
 * with an Id below 1 a new row id before saving it. The full-event methods combine the
 * single-record methods: first the event, then its bets, then its entries, all keyed by the same
 * event id.
 */
using System.Collections;
using System.Collections.Generic;
using Common;
using Domain;
using Domain.Pelnevik;

namespace Services.Pelnevik
{
    public class PelnevikEventDataService : IPelnevikEventDataService, IService
    {
        /// <summary>
        /// The event id, turned into a string, is the key passed to LoadAll; a missing game state,
        /// factory or repository yields an empty list, never null.
        /// </summary>
        public IList<EventBet> LoadEventBets(GameState gs, long eventId)
        {
            if (gs == null || gs.repoFact == null) return new List<EventBet>();
            IRepository<EventBet> repo = gs.repoFact.Find<EventBet>();
            if (repo == null) return new List<EventBet>();
            return repo.LoadAll(eventId.ToString());
        }

        public bool SaveEventBet(GameState gs, EventBet bet)
        {
            if (gs == null || gs.repoFact == null || bet == null)
                return false;
            // Unlike entries and events, a bet repository that does not support queries makes the
            // save fail outright, since the row-id step needs IQueryRepository.
            IQueryRepository<EventBet> repo =
                gs.repoFact.Find<EventBet>() as IQueryRepository<EventBet>;
            if (repo == null) return false;
            // An Id below 1 marks a new bet; for example, Id 0 is replaced by CreateNewRowId's
            // value on the bet itself before Save runs.
            if (bet.Id < 1)
                bet.Id = repo.CreateNewRowId(bet, 0);
            return repo.Save(bet, "");
        }

        public IList<EventEntry> LoadEventEntries(GameState gs, long eventId)
        {
            if (gs == null || gs.repoFact == null) return new List<EventEntry>();
            IRepository<EventEntry> repo = gs.repoFact.Find<EventEntry>();
            if (repo == null) return new List<EventEntry>();
            return repo.LoadAll(eventId.ToString());
        }

        /// <summary>
        /// Like bets, a new entry gets its row id before saving.
        /// </summary>
        public bool SaveEventEntry(GameState gs, EventEntry entry)
        {
            if (gs == null || gs.repoFact == null || entry == null)
                return false;
            IRepository<EventEntry> repo = gs.repoFact.Find<EventEntry>();
            if (repo == null) return false;
            // If the repository cannot create row ids, the entry is still saved with its Id below
            // 1 left unchanged.
            if (entry.Id < 1 && repo is IQueryRepository<EventEntry>)
                entry.Id = ((IQueryRepository<EventEntry>)repo).CreateNewRowId(entry, 0);
            return repo.Save(entry, "");
        }

        public EventFull LoadFullEvent(GameState gs, long eventId)
        {
            if (gs == null || gs.repoFact == null) return null;
            // Bets and entries are only loaded once the event itself is found, so a missing event
            // gives null rather than an EventFull with empty parts.
            Event theEvent = LoadEvent(gs, eventId);
            if (theEvent == null)
            {
                return null;
            }
            EventFull full = new EventFull();
            full.Data = theEvent;
            full.Bets = LoadEventBets(gs, eventId);
            full.Entries = LoadEventEntries(gs, eventId);
            return full;
        }

        /// <summary>
        /// Returns true as soon as the game state, factory and full are present; the results of the
        /// individual saves are discarded, and null Bets or Entries lists are skipped.
        /// </summary>
        public bool SaveFullEvent(GameState gs, EventFull full)
        {
            if (gs == null || gs.repoFact == null || full == null)
                return false;
            // full.Data may be null here; SaveEvent then returns false and saving continues with
            // bets and entries.
            SaveEvent(gs, full.Data);
            if (full.Bets != null)
            {
                foreach (EventBet bet in full.Bets)
                {
                    SaveEventBet(gs, bet);
                }
            }
            if (full.Entries != null)
            {
                foreach (EventEntry entry in full.Entries)
                {
                    SaveEventEntry(gs, entry);
                }
            }
            return true;
        }

        public Result LoadUserEventsComm(GameState gs, Command comm)
        {
            // Bad parameters go to Params.Failure; otherwise the owner id comes from the command's
            // "userid" value.
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            return new Result
                {
                    Ok = true,
                    Data = LoadUserEvents(gs, comm.GetLong("userid"))
                };
        }

        /// <summary>
        /// There is no Completed filter, so the result holds both completed and open events with
        /// this HostId.
        /// </summary>
        public IList<Event> LoadUserEvents(GameState gs, long ownerId)
        {
            if (gs == null || gs.repoFact == null) return new List<Event>();
            List<QueryParams> paras = new List<QueryParams>();
            paras.Add(new QueryParams("HostId", ownerId, "="));
            IQueryRepository<Event> repo = gs.repoFact.Find<Event>() as IQueryRepository<Event>;
            if (repo == null) return new List<Event>();
            return repo.LoadQuery(paras);
        }

        /// <summary>
        /// Adding Completed = false to the HostId filter narrows the result to the owner's events
        /// that are not yet completed.
        /// </summary>
        public IList<Event> LoadUserHostedEvents(GameState gs, long ownerId)
        {
            if (gs == null || gs.repoFact == null) return new List<Event>();
            List<QueryParams> paras = new List<QueryParams>();
            paras.Add(new QueryParams("HostId", ownerId, "="));
            paras.Add(new QueryParams("Completed", false, "="));
            IQueryRepository<Event> repo =
                gs.repoFact.Find<Event>() as IQueryRepository<Event>;
            if (repo == null) return new List<Event>();
            return repo.LoadQuery(paras);
        }

        public Result LoadAnimalEventsComm(GameState gs, Command comm)
        {
            // The Result's Name is "SearchEvents", and its Data holds the animal's entries from
            // LoadAnimalEvents.
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            return new Result
                {
                    Ok = true,
                    Name = "SearchEvents",
                    Data = LoadAnimalEvents(gs, comm.GetLong("animalid"))
                };
        }

        /// <summary>
        /// Filters on AnimalId, so it returns EventEntry records, not Event records.
        /// </summary>
        public IList<EventEntry> LoadAnimalEvents(GameState gs, long animalId)
        {
            if (gs == null || gs.repoFact == null) return new List<EventEntry>();
            List<QueryParams> paras = new List<QueryParams>();
            paras.Add(new QueryParams("AnimalId", animalId, "="));
            IQueryRepository<EventEntry> repo =
                gs.repoFact.Find<EventEntry>() as IQueryRepository<EventEntry>;
            if (repo == null) return new List<EventEntry>();
            return repo.LoadQuery(paras);
        }

        /// <summary>
        /// Loads one event by its id as a string key, returning null when any dependency is
        /// missing.
        /// </summary>
        public Event LoadEvent(GameState gs, long eventId)
        {
            if ((gs == null) || (gs.repoFact == null))
            {
                return null;
            }
            IRepository<Event> repo = gs.repoFact.Find<Event>();
            if (repo == null) return null;
            return repo.Load(eventId.ToString());
        }

        public bool SaveEvent(GameState gs, Event ev)
        {
            if ((gs == null) || (gs.repoFact == null) || (ev == null))
            {
                return false;
            }
            IRepository<Event> repo = gs.repoFact.Find<Event>();
            if (repo == null) return false;
            // Same row-id rule as entries: a new id is only assigned when the repository supports
            // queries.
            if (ev.Id < 1 && repo is IQueryRepository<Event>)
                ev.Id = ((IQueryRepository<Event>)repo).CreateNewRowId(ev, 0);
            return repo.Save(ev, "");
        }

        public IList<Event> LoadEventsToScore(GameState gs)
        {
            if ((gs == null) || (gs.repoFact == null))
            {
                return new List<Event>();
            }
            List<QueryParams> paras = new List<QueryParams>();
            // The parameter named EXPLICITPARAMETER carries condition text rather than a column
            // value; combined with Completed = false, it selects events whose FinishTime has
            // passed but which are not yet completed.
            paras.Add(new QueryParams("EXPLICITPARAMETER", "ev.FinishTime<GetDate()", "="));
            IQueryRepository<Event> repo;
            paras.Add(new QueryParams("Completed", false, "="));
            repo = gs.repoFact.Find<Event>() as IQueryRepository<Event>;
            if (repo == null) return new List<Event>();
            return repo.LoadQuery(paras);
        }

        public IList<Event> SearchEvents(GameState gs, Command comm)
        {
            List<Event> events = new List<Event>();
            // An empty list is returned for bad parameters, a command whose Data is not an Event,
            // or a missing repository.
            if (Params.Bad(gs, comm)) return events;

            Event theEvent = comm.Data as Event;
            // startpos is read before Data is checked, but it is only used later, and only when
            // positive.
            int startPos = comm.GetInt("startpos");
            if (theEvent == null)
            {
                return events;
            }
            IQueryRepository<Event> repo =
                gs.repoFact.Find<Event>() as IQueryRepository<Event>;
            if (repo == null) return events;
            // The command's Event works as a sample: a filter is added only for fields that are
            // above zero or non-empty, and Completed is always added as "1" or "0". A blank sample
            // therefore filters on Completed alone.
            List<QueryParams> paras = new List<QueryParams>();
            // MinLevel
            if (theEvent.MinLevel > 0)
            {
                // A MinLevel of 5 matches events whose own MinLevel is at most 5 and whose
                // MaxLevel is at least 5, that is, events whose level range contains 5.
                paras.Add(new QueryParams(
                              "MinLevel", theEvent.MinLevel, "<="));
                paras.Add(new QueryParams(
                              "MaxLevel", theEvent.MinLevel, ">="));
            }
            // Name
            if (!string.IsNullOrEmpty(theEvent.Name))
            {
                paras.Add(new QueryParams("Name", theEvent.Name, "LIKE"));
            }
            // HostName
            if (!string.IsNullOrEmpty(theEvent.HostName))
            {
                paras.Add(new QueryParams("HostName", theEvent.HostName, "LIKE"));
            }
            // EntryFee
            if (theEvent.EntryFee > 0)
            {
                // EntryFee and Purse work in opposite directions: fees at least the sample's
                // value, purses at most the sample's value.
                paras.Add(new QueryParams("EntryFee", theEvent.EntryFee, ">="));
            }
            // Purse
            if (theEvent.Purse > 0)
            {
                paras.Add(new QueryParams("Purse", theEvent.Purse, "<="));
            }
            // Completed
            paras.Add(new QueryParams("Completed", theEvent.Completed ? "1" : "0", "="));
            // BreedTypeId
            if (theEvent.BreedTypeId > 0)
            {
                paras.Add(new QueryParams("BreedTypeId", theEvent.BreedTypeId, "="));
            }
            // ClassTypeId
            if (theEvent.ClassTypeId > 0)
            {
                paras.Add(new QueryParams("ClassTypeId", theEvent.ClassTypeId, "="));
            }
            // EventTypeId
            if (theEvent.EventTypeId > 0)
            {
                paras.Add(new QueryParams("EventTypeId", theEvent.EventTypeId, "="));
            }
            // Limit from
            if (startPos > 0)
            {
                // A positive startpos is passed on as LimitStart; 0 or a negative value adds no
                // start limit.
                paras.Add(new QueryParams("LimitStart", startPos, "="));
            }

            return repo.LoadQuery(paras);
        }

        /// <summary>
        /// The service keeps no fields, so each call relies only on the game state and arguments it
        /// is given.
        /// </summary>
        public PelnevikEventDataService()
        {
        }
    }
}
