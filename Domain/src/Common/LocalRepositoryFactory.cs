using System;
using System.Collections.Generic;
using System.IO;
using Common.Repo;
using Domain;

namespace Common
{
    /// <summary>
    /// File-backed repositories under the folder named by the DataFolder setting: one folder per
    /// type, one file per key. Every RepositoryCategory is served from the same folders, so an
    /// object saved through Find can be loaded through SpecificFind and the other way round.
    /// </summary>
    public class LocalRepositoryFactory : IRepositoryFactory
    {
        public const string DataFolderSetting = "DataFolder";
        public const string DefaultDataFolder = "Data";
        public const string StringFolder = "Strings";

        public Exception CreateException { get; set; }

        protected string _dataFolder;
        private Dictionary<Type, object> _repos = new Dictionary<Type, object>();
        private LocalStringRepository _stringRepo = null;
        private object _lock = new object();

        /// <summary>
        /// The folder is read here, once: SetupService.ResetSettings clears the settings later.
        /// </summary>
        public LocalRepositoryFactory(IGameSettings settings)
        {
            if (settings != null)
                _dataFolder = settings.Find(DataFolderSetting);
            if (string.IsNullOrEmpty(_dataFolder))
                _dataFolder = DefaultDataFolder;
        }

        public IRepository<T> Find<T>()
        {
            return SpecificFind<T>(RepositoryCategory.None, null);
        }

        /// <summary>
        /// Returns the one repository for T, keeping the RepositoryData if one is given. A
        /// failure to create it is kept in CreateException and gives null.
        /// </summary>
        public IRepository<T> SpecificFind<T>(RepositoryCategory type, RepositoryData rd)
        {
            lock (_lock)
            {
                object repo;
                if (!_repos.TryGetValue(typeof(T), out repo))
                {
                    try
                    {
                        repo = new LocalRepository<T>(Path.Combine(_dataFolder, typeof(T).Name), GetCreateType(typeof(T)));
                    }
                    catch (Exception e)
                    {
                        CreateException = e;
                        return null;
                    }
                    _repos[typeof(T)] = repo;
                }
                LocalRepository<T> localRepo = (LocalRepository<T>)repo;
                if (rd != null)
                    localRepo.data = rd;
                return localRepo;
            }
        }

        /// <summary>
        /// Plain key/value strings (device options such as the last user id).
        /// </summary>
        public IStringRepository GetStringRepository()
        {
            lock (_lock)
            {
                if (_stringRepo == null)
                {
                    try
                    {
                        _stringRepo = new LocalStringRepository(Path.Combine(_dataFolder, StringFolder));
                    }
                    catch (Exception e)
                    {
                        CreateException = e;
                    }
                }
                return _stringRepo;
            }
        }

        /// <summary>
        /// The class that Create makes for T: T itself when it can be constructed, UserStub for
        /// IUserStub, otherwise none.
        /// </summary>
        protected Type GetCreateType(Type t)
        {
            if (t == typeof(IUserStub))
                return typeof(UserStub);
            if (t.IsInterface || t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null)
                return null;
            return t;
        }
    }
}
