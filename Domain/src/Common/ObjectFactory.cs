using System;
using System.Collections.Generic;
using Domain;

namespace Common
{
    /// <summary>
    /// Holds one instance per key type. Inject stores an instance under its static type T, and a
    /// later Inject for the same key replaces it in place. GetKeys lists the keys in the order they
    /// were first injected.
    /// </summary>
    public class ObjectFactory : IObjectFactory
    {
        private List<Type> _keys = new List<Type>();
        private Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        private object _lock = new object();

        public T GetInstance<T>() where T : IService
        {
            lock (_lock)
            {
                object obj;
                if (_instances.TryGetValue(typeof(T), out obj))
                    return (T)obj;
            }
            return default(T);
        }

        /// <summary>
        /// Finds the instance whose key type has this short name, e.g. "CommandService".
        /// </summary>
        public object GetInstanceByName(string txt)
        {
            if (string.IsNullOrEmpty(txt))
                return null;
            lock (_lock)
            {
                foreach (Type t in _keys)
                {
                    if (t.Name == txt)
                        return _instances[t];
                }
            }
            return null;
        }

        public void Inject<T>(T t) where T : IService
        {
            lock (_lock)
            {
                if (!_instances.ContainsKey(typeof(T)))
                    _keys.Add(typeof(T));
                _instances[typeof(T)] = t;
            }
        }

        public IList<Type> GetKeys()
        {
            lock (_lock)
            {
                return new List<Type>(_keys);
            }
        }

        public void Remove<T>() where T : IService
        {
            lock (_lock)
            {
                _keys.Remove(typeof(T));
                _instances.Remove(typeof(T));
            }
        }
    }
}
