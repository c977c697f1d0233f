/*
 * Reads, writes and deletes string values by key in the local string repository supplied by
 * gs.repoFact; here it holds the saved login type and online user id. Each method fails softly. A
 * null state, an empty key, a factory that is not a LocalRepositoryFactory, or a missing string
 * repository makes Save and Delete return false and Load return an empty string.
 */
using Domain;
using Common;

namespace Services
{
    public class LocalRepositoryService : IService
    {
        public LocalRepositoryFactory GetFact(GameState gs)
        {
            if (gs == null)
                return null;

            // The as-cast yields null for any other factory type, and the methods below treat that
            // as failure.
            return gs.repoFact as LocalRepositoryFactory;
        }

        public bool Save(GameState gs, string key, string val)
        {
            if (gs == null || string.IsNullOrEmpty(key))
                return false;

            var repoFact = GetFact(gs);
            if (repoFact == null)
                return false;

            var repo = repoFact.GetStringRepository();
            if (repo == null)
                return false;

            repo.Save(key, val);
            return true;
        }

        public string Load(GameState gs, string key)
        {
            if (gs == null || string.IsNullOrEmpty(key))
                return "";

            var repoFact = GetFact(gs);
            if (repoFact == null)
                return "";

            var repo = repoFact.GetStringRepository();
            if (repo == null)
                return "";

            return repo.Load(key);
        }

        public bool Delete(GameState gs, string key)
        {
            if (gs == null || string.IsNullOrEmpty(key))
                return false;

            var repoFact = GetFact(gs);
            if (repoFact == null)
                return false;

            var repo = repoFact.GetStringRepository();
            if (repo == null)
                return false;

            repo.Delete(key);
            return true;
        }
    }
}
