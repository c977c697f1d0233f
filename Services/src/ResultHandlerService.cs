/*
 * Dispatches successful results to the IResultHandler registered under the result's Name.
 */
using System.Collections.Generic;
using Domain;

namespace Services {
    public class ResultHandlerService : IService {
        /// <summary>
        /// Built lazily through ReflectionService on the first call with a usable factory; it stays
        /// null, and is retried, while none is available.
        /// </summary>
        private IDictionary<object, IResultHandler> _handlers = null;
        
        public ResultHandlerService() {}

        public IResultHandler GetHandler(GameState gs, string commandName) {
            if(_handlers == null) {
                if(gs!=null && gs.fact!=null) {
                    ReflectionService reflser = gs.fact.GetInstance<ReflectionService>();
                    _handlers = reflser.SetupDictionary<IResultHandler>();
                }
            }
            if(commandName!=null && _handlers!=null && _handlers.ContainsKey(commandName)) {
                return _handlers[commandName];
            }
            return null;
        }

        public bool HandleResult(GameState gs, Result res) {
            if(gs==null || res==null || !res.Ok) return false;

            // Extra data is moved into Data only when Data is empty, and it is cleared either way,
            // even when no handler is found.
            if(res.Data==null) res.Data = res.GetExtraData();
            res.SetExtraData(null);
            IResultHandler handler = GetHandler(gs, res.Name);
            if(handler==null) return false;

            return handler.HandleResult(gs, res);
        }
    }
}
