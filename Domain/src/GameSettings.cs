using System;
using System.Collections.Generic;
using System.Globalization;

namespace Domain
{
    /// <summary>
    /// Settings held in memory by name. Add replaces an earlier value under the same key, and a
    /// missing key gives null from Find and 0 from FindInt and FindFloat.
    /// </summary>
    public class GameSettings : IGameSettings
    {
        protected Dictionary<string, string> _settings = new Dictionary<string, string>();
        protected Dictionary<string, string> _assetPaths = new Dictionary<string, string>();

        public void Add(string key, string val)
        {
            if (key == null) return;
            _settings[key] = val;
        }

        public string Find(string key)
        {
            string val;
            if (key == null || !_settings.TryGetValue(key, out val)) return null;
            return val;
        }

        public int FindInt(string key)
        {
            int val;
            int.TryParse(Find(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out val);
            return val;
        }

        public float FindFloat(string key)
        {
            float val;
            float.TryParse(Find(key), NumberStyles.Float, CultureInfo.InvariantCulture, out val);
            return val;
        }

        public void Clear()
        {
            _settings.Clear();
        }

        /// <summary>
        /// App settings come from the program's start, so they are the same settings here.
        /// </summary>
        public string GetAppSetting(string txt)
        {
            return Find(txt);
        }

        public void AddAssetPath(string key, string val)
        {
            if (key == null) return;
            _assetPaths[key] = val;
        }

        public string GetAssetPath(string key)
        {
            string val;
            if (key == null || !_assetPaths.TryGetValue(key, out val)) return null;
            return val;
        }
    }
}
