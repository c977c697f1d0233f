/*
 * String-keyed property bag passed between dispatched handlers. It creates its dictionary lazily
 * and ignores null values and empty keys.
 */
using System.Collections.Generic;

namespace Domain
{
	public class EventData : IEventData
	{
		Dictionary<string, object> _data = null;
		
		public EventData()
		{
		}
		
		public EventData(string key, object obj)
		{
			if (!string.IsNullOrEmpty(key) && obj != null) {
				Set(key, obj);
			}
        }
				
		public void Set(string key, object val)
		{
			// Null values are ignored, so Set cannot clear a key. The key's existing value stays
			// in place.
			if (val == null || string.IsNullOrEmpty(key)) {
				return;
			}
			
			if (_data == null) _data = new Dictionary<string, object>();
			if (_data.ContainsKey(key)) _data.Remove(key);
			
			_data[key] = val;
		}
		
		public object Get(string key)
		{
            if ((string.IsNullOrEmpty(key) || _data == null) || !_data.ContainsKey(key)) return null;
			return _data[key];
		}
		
		public T Get<T>(string key) where T : class
		{
			if ((string.IsNullOrEmpty(key) || _data == null) || !_data.ContainsKey(key)) return null;
			// If the stored value has a different type, the as cast yields null, the same result
			// as a missing key.
			return _data[key] as T;
		}

        public Dictionary<string, object> GetData()
        {
            // Returns the live dictionary, so changes the caller makes through it show up in Get.
            if (_data == null) _data = new Dictionary<string,object>();
            return _data;
        }
	}
}
