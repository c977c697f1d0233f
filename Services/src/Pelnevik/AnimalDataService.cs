/*
 * Serves Pelnevik animal records to the rest of the game. The methods ending in Comm are command
 * handlers: each rejects bad input through Params.Bad, calls the matching data method and wraps
 * its output in a Result. The data methods get the Animal repository from gs.repoFact, usually
 * cast to IQueryRepository. When the state, the repository factory or that query repository is
 * missing, they return an empty list, null or false. LoadSimple looks in gs.animals before it goes
 * to the repository. Save checks ownership with CanSaveAnimal and gives a new animal a row id
 * before writing it. LoadFull adds the animal's events from the event data service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


using Common;
using Domain;

namespace Services.Pelnevik
{
    public class AnimalDataService : BaseAnimalDataService, Domain.Pelnevik.IAnimalDataService
    {
        public Result GlobalSearchComm(GameState gs, Command comm)
        {
            // Checking the parameters first matters, because the handlers below read gs.user and
            // command fields directly.
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            Result res = new Result();
            res.Ok = true;
            res.Name = "GlobalSearch";
            // If comm.Data is not a List<QueryParams>, the "as" cast gives null, and that null is
            // what goes on to the repository query.
            res.Data = GlobalSearch(gs, comm.Data as List<QueryParams>);
            return res;
        }

        public override IList<Domain.Pelnevik.Animal> GlobalSearch(GameState gs, IList<QueryParams> parameters)
        {
            // Each missing piece gives an empty list rather than null, so callers can loop over
            // the result without checking it.
            if (gs == null || gs.repoFact == null) return new List<Domain.Pelnevik.Animal>();
            IQueryRepository<Domain.Pelnevik.Animal> repo = gs.repoFact.Find<Domain.Pelnevik.Animal>() as IQueryRepository<Domain.Pelnevik.Animal>;
            if (repo != null)
            {
                return repo.LoadQuery(parameters);
            }
            return new List<Domain.Pelnevik.Animal>();
        }

        public Result LoadUserAnimalsComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            // The owner comes from the command's "userid" field, so this can load any user's
            // animals, not only the caller's.
            return new Result() { Ok = true, Name = "LoadUserAnimals", Data = LoadUserAnimals(gs, comm.GetLong("userid")) };
        }

        public Result LoadCurrentUserAnimalsComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            // The owner is always the logged-in user, and the command's own fields are not read.
            IList<Domain.Pelnevik.Animal> animals = LoadUserAnimals(gs, gs.user.DatabaseId);
            List<Domain.Pelnevik.AnimalFull> AnimalsFull = new List<Domain.Pelnevik.AnimalFull>();

            Domain.Pelnevik.IPelnevikEventDataService eventServ = gs.fact.GetInstance<Domain.Pelnevik.IPelnevikEventDataService>();
            if (animals != null)
            {
                foreach (Domain.Pelnevik.Animal a in animals)
                {

                    // Each animal is wrapped with only Data set. Unlike LoadFull, no events are
                    // loaded here.
                    Domain.Pelnevik.AnimalFull animalFull = new Domain.Pelnevik.AnimalFull();
                    animalFull.Data = a;
                    AnimalsFull.Add(animalFull);
                }
            }
            return new Result() { Ok = true, Name = "LoadCurrentUserAnimals", Data = AnimalsFull };
        }
        public override IList<Domain.Pelnevik.Animal> LoadUserAnimals(GameState gs, long OwnerId)
        {
            if (gs == null || gs.repoFact == null) return new List<Domain.Pelnevik.Animal>();
            IQueryRepository<Domain.Pelnevik.Animal> repo = gs.repoFact.Find<Domain.Pelnevik.Animal>() as IQueryRepository<Domain.Pelnevik.Animal>;
            IRepository<Domain.Pelnevik.Animal> repo2 = gs.repoFact.Find<Domain.Pelnevik.Animal>();
            // Both lookups are logged at Warning level, so this line writes a trace on every call.
            LocalTrace.TraceData(LocalTrace.ErrorLevel.Warning, "REPOS: " + repo + " -- " +repo2);

            if (repo != null)
            {
                // The owner id goes to LoadAll as its decimal string. For example, owner 42
                // becomes "42".
                return repo.LoadAll(OwnerId.ToString());
            }
            return new List<Domain.Pelnevik.Animal>();
        }

        public override Domain.Pelnevik.Animal LoadSimple(GameState gs, long AnimalId)
        {
            if (gs == null || gs.repoFact == null) return null;
            // Animals already in the game state win over the repository, so an in-memory copy that
            // is not yet saved is returned as it stands.
            if (gs.animals != null)
            {
                foreach (Domain.Pelnevik.Animal a in gs.animals)
                {
                    if (a.Id == AnimalId) return a;
                }
            }
            IQueryRepository<Domain.Pelnevik.Animal> repo = gs.repoFact.Find<Domain.Pelnevik.Animal>() as IQueryRepository<Domain.Pelnevik.Animal>;
            
            if (repo != null)
            {
                // When a query repository exists, its answer is returned even if it is null, and
                // CoreAnimalList is not searched.
                return repo.SimpleLoad(AnimalId.ToString());
            }
            // CoreAnimalList is searched only when there is no query repository. List.Find returns
            // null when no id matches.
            Domain.Pelnevik.PelnevikGameData vgm = gs.data  as Domain.Pelnevik.PelnevikGameData;
            if (vgm != null && vgm.CoreAnimalList != null)
            {
                return vgm.CoreAnimalList.Find(x => x.Id ==AnimalId);
            }

            return null;
        }

        public bool CanSaveAnimal(GameState gs, Domain.Pelnevik.Animal animal)
        {
            // A missing state, user or animal counts as not allowed.
            if((gs==null || gs.user==null) || animal==null){
                return false;
            }
            // Saving is allowed for the user's own animals and for any animal whose OwnerId is 3.
            if(animal.OwnerId == gs.user.DatabaseId || animal.OwnerId==3){
                return true;
            }
            return false;
        }
   
        public override bool SaveWithExtraRestrictions(GameState gs, Domain.Pelnevik.Animal animal, List<QueryParams> extraParamsToCheck)
        {
           
            if (gs == null || gs.repoFact == null) return false;
            // A null list of extra checks becomes an empty one, so the repository always gets a
            // list. Unlike Save, this path does not call CanSaveAnimal.
            if (extraParamsToCheck == null) extraParamsToCheck = new List<QueryParams>();
            IQueryRepository<Domain.Pelnevik.Animal> repo = gs.repoFact.Find<Domain.Pelnevik.Animal>() as IQueryRepository<Domain.Pelnevik.Animal>;
            if (repo == null)
            {
                return false;
            }
            return repo.SaveWithExtraRestrictions(animal, extraParamsToCheck);
        }

        public override bool Save(GameState gs, Domain.Pelnevik.Animal animal)
        {
            if (gs == null || gs.repoFact == null) return false;
            if(!CanSaveAnimal(gs,animal)){
                return false;
            }
            IRepository<Domain.Pelnevik.Animal> repo = gs.repoFact.Find<Domain.Pelnevik.Animal>();
            // A new animal gets its row id here; ids up to WildFatherId stand for the special parents.
            if (animal.Id < 1 && repo is IQueryRepository<Domain.Pelnevik.Animal>)
                animal.Id = ((IQueryRepository<Domain.Pelnevik.Animal>)repo).CreateNewRowId(animal, AnimalBreedingService.WildFatherId);
            return  repo.Save(animal, "");
            
        }
        public override bool SetValue(GameState gs, long animalId, string fieldName, string val)
        {
            // An empty field name or empty value is refused before the repository is looked up.
            if (gs == null || gs.repoFact == null || String.IsNullOrEmpty(fieldName) || String.IsNullOrEmpty(val)) return false;
            IQueryRepository<Domain.Pelnevik.Animal> repo = gs.repoFact.Find<Domain.Pelnevik.Animal>() as IQueryRepository<Domain.Pelnevik.Animal>;
            if (repo == null)
            {
                return false;
            }
            return repo.SetValue(animalId,fieldName,val);
        }

        public override bool AddAmount(GameState gs, long animalId, string fieldName, double val)
        {
            // An amount of zero returns false without touching the repository, so callers cannot
            // tell a no-op apart from a failure.
            if (gs == null || gs.repoFact == null || String.IsNullOrEmpty(fieldName) || val == 0) return false;
            IQueryRepository<Domain.Pelnevik.Animal> repo = gs.repoFact.Find<Domain.Pelnevik.Animal>() as IQueryRepository<Domain.Pelnevik.Animal>;
            if (repo == null)
            {
                return false;
            }
            return repo.AddAmount(animalId, fieldName, val);
        }

        public override Domain.Pelnevik.AnimalFull LoadFull(GameState gs, long animalId)
        {
            if (gs == null || gs.repoFact == null) return null;
            Domain.Pelnevik.AnimalFull field = new Domain.Pelnevik.AnimalFull();
            // This uses the plain IRepository.Load, not the query repository that the other loads
            // use.
            IRepository<Domain.Pelnevik.Animal> repo = gs.repoFact.Find<Domain.Pelnevik.Animal>() ;
            field.Data = repo.Load(animalId.ToString());
            // An id with no stored animal gives null, so the event service is asked only about
            // animals that exist.
            if (field.Data == null) { return null; }

            Domain.Pelnevik.IPelnevikEventDataService eventServ = gs.fact.GetInstance<Domain.Pelnevik.IPelnevikEventDataService>();
            field.Events = eventServ.LoadAnimalEvents(gs,animalId);

            return field;
            
        }

        public Result LoadFullAnimalComm(GameState gs,Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            // Unlike the other handlers, this Result gets no Name, and it is Ok even when LoadFull
            // returned null.
            Result res = new Result();
            res.Ok = true;

            res.Data = LoadFull(gs, comm.GetLong("animalid"));
           return res;
        }

        public Result LoadChildrenComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            return new Result() { Ok = true, Name = "LoadChildren", Data = LoadChildren(gs, comm.GetLong("animalid")) };
        }

        public override IList<Domain.Pelnevik.Animal> LoadChildren(GameState gs, long animalId)
        {
            // A missing state gives null here, while an unknown animal just below gives an empty
            // list.
            if (gs == null || gs.repoFact == null) return null;
            List<QueryParams> query = new List<QueryParams>();
            Domain.Pelnevik.Animal animal =  LoadSimple(gs,animalId);
            if (animal == null) return new List<Domain.Pelnevik.Animal>();
            // The parent column is picked by the animal's sex. A female with id 7 matches children
            // with MotherId = 7, and any other animal matches on FatherId.
            if(animal.HasFlag(Domain.Pelnevik.AnimalFlags.IsFemale)){
                query.Add(new QueryParams("MotherId", animalId,"="));
            }else{
                query.Add(new QueryParams("FatherId", animalId, "="));
            }
            // This keeps only children whose Age is 0 or more.
            query.Add(new QueryParams("Age", 0, ">="));

            IQueryRepository<Domain.Pelnevik.Animal> repo = gs.repoFact.Find<Domain.Pelnevik.Animal>() as IQueryRepository<Domain.Pelnevik.Animal>;
            return repo.LoadQuery(query);
            
        }

        public override IList<Domain.Pelnevik.Animal> LoadFromList(GameState gs, IList<long> animalIds)
        {
            if (animalIds == null || animalIds.Count < 1) {
                return new  List<Domain.Pelnevik.Animal>();
            }
            // The ids are joined with commas, so [5, 9, 12] becomes "5,9,12", and that string is
            // sent as a single AnimalIds query value.
            StringBuilder sb = new StringBuilder();

            foreach (long id in animalIds)
            {
                if (sb.Length > 0)
                {
                    sb.Append(",");
                }
                sb.Append(id.ToString());
            }

            List<QueryParams> query = new List<QueryParams>();
            query.Add(new QueryParams("AnimalIds", sb.ToString(), "="));

            IQueryRepository<Domain.Pelnevik.Animal> repo = gs.repoFact.Find<Domain.Pelnevik.Animal>() as IQueryRepository<Domain.Pelnevik.Animal>;
            return repo.LoadQuery(query);

        }


        public override IList<Domain.Pelnevik.Animal> LoadeligibleEventAnimals(GameState gs, IList<Domain.Pelnevik.AnimalFull> list, long eventId)
        {
            // This always returns an empty list, whatever list and event id it is given.
            return new List<Domain.Pelnevik.Animal>(); 
           
        }
    }
}
