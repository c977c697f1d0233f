/*
 * Carries one load, save or delete request for a value of type T. The constructor records ids and
 * the action and, for a save, serializes the data into a compressed string up front. Save, Load
 * and Delete each look up T's repository through the game state's factory, make one repository
 * call and record its outcome in Success. Save prefers the prepared string, keyed by DataId, over
 * saving the object.
 */
using Domain;
using Domain.ClientServer;
using Common;

namespace Services.ClientServer
{
    public class LoadSaveObject<T> : ILoadSaveObject where T : IStringId
    {

        public object GetData()
        {
            return Data;
        }

        public T Data { get; set; }

        public string ClientId { get; set; }

        public string RoomId { get; set; }

        public string DataId { get; set; }

        public LoadSaveAction Action { get; set; }

        public string GetTypeName()
        {
            return typeof(T).Name;
        }
        private IRepository<T> _repo { get; set; }
        public GameState gs { get; set; }
        public bool Success { get; set; }
        public string DataString { get; set; }

        public LoadSaveObject(GameState gsIn, string clientId, string roomId, LoadSaveAction action, string dataId, T data)
        {
            this.ClientId = clientId;
            this.RoomId = roomId;
            this.DataId = dataId;
            this.Action = action;
            this.Data = data;
            gs = gsIn;
            Success = false;

            // Skipped when the game state's runtime type name contains "Unity"; Save then stores
            // the object itself.
            if ((null != gs) && (gs.GetType().Name.IndexOf("Unity") < 0) && (Action == LoadSaveAction.Save) && (null != data))
            {
                DataString = SerializationUtils.SerializeCompress64(data);  
            }
        }

        public virtual void Save()
        {
            if ((null != gs) && (null != gs.repoFact))
            {
                // Looked up on every call; when gs or its factory is null, a repository found by
                // an earlier call is still used.
                _repo = gs.repoFact.Find<T>();
            }
            if ((null == _repo) || (null == Data))
            {
                Success = false;
            }
            else if (!string.IsNullOrEmpty(DataString))
            {
                Success = _repo.StringSave(DataId, DataString);                
            }
            else
            {
                Success = _repo.Save(Data);              
            }
        }

        public virtual void Load()
        {
            if ((null != gs) && (null != gs.repoFact))
            {
                _repo = gs.repoFact.Find<T>();
            }
            // Load needs only DataId; Data is replaced by the result and Success is true when the
            // repository returned something.
            if ((null == _repo) || (string.IsNullOrEmpty(DataId)))
            {
                Success = false;
            }
            else
            {
                Data = _repo.Load(DataId);
                Success = (null != Data);
            }
        }

        public virtual void Delete()
        {
            if ((null != gs) && (null != gs.repoFact))
            {
                _repo = gs.repoFact.Find<T>();
            }
            // Delete works from Data, not DataId, so an object that has not been loaded or
            // supplied cannot be deleted.
            if ((null == _repo) || (null == Data))
            {
                Success = false;
            }
            else Success = _repo.Delete(Data);
        }

    }
}
