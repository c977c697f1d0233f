using System;
using System.Collections.Generic;

namespace Domain
{
    /// <summary>
    /// A named request with string variables. Keys and Vals are parallel lists: the value of
    /// Keys[i] is Vals[i]. Data carries an optional object.
    /// </summary>
    [Serializable]
    public class Command : IDataObject
    {
        public string Name { get; set; }
        public List<string> Keys { get; set; }
        public List<string> Vals { get; set; }
        public object Data { get; set; }

        public string _DataString { get; set; }
        public string _DataType { get; set; }

        public Command()
        {
            Keys = new List<string>();
            Vals = new List<string>();
        }

        /// <summary>
        /// Returns "" when the variable is missing, so callers can use the result directly.
        /// </summary>
        public string GetVar(string key)
        {
            if (key == null || Keys == null || Vals == null)
                return "";

            int index = Keys.IndexOf(key);
            if (index < 0 || index >= Vals.Count || Vals[index] == null)
                return "";

            return Vals[index];
        }

        /// <summary>
        /// Replaces the value of an existing variable, otherwise adds it.
        /// </summary>
        public void SetVar(string key, string val)
        {
            if (key == null)
                return;

            if (Keys == null) Keys = new List<string>();
            if (Vals == null) Vals = new List<string>();

            int index = Keys.IndexOf(key);
            if (index >= 0 && index < Vals.Count)
            {
                Vals[index] = val;
                return;
            }

            Keys.Add(key);
            Vals.Add(val);
        }

        /// <summary>
        /// The number getters return 0, and GetBool false, when the variable is missing or does
        /// not parse.
        /// </summary>
        public int GetInt(string key)
        {
            int val = 0;
            int.TryParse(GetVar(key), out val);
            return val;
        }

        public long GetLong(string key)
        {
            long val = 0;
            long.TryParse(GetVar(key), out val);
            return val;
        }

        public float GetFloat(string key)
        {
            float val = 0;
            float.TryParse(GetVar(key), out val);
            return val;
        }

        public bool GetBool(string key)
        {
            bool val = false;
            bool.TryParse(GetVar(key), out val);
            return val;
        }
    }
}
