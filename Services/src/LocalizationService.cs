/*
 * Builds and queries translation entries held in GameData.Locals. A reflection walk collects the
 * string properties of data objects into Local entries keyed by lowercased property paths. The
 * translate methods look text up, case-insensitively, in a dictionary built once from
 * gs.data.Locals and cached in _localDict under _cacheLock. FullTranslate adds numbered
 * placeholders on top of SimpleTranslate.
 */
using System;
using System.Collections.Generic;
using Domain;
using Common;

namespace Services
{
    public class LocalizationService : ILocalizationService, IService
    {
        public void SetupForEditor(GameData data)
        {
            CreateTranslationNodes(data, false);
        }

        public void SetupForGame(GameData data)
        {
            CreateTranslationNodes(data, true);
        }

        /// <summary>
        /// Both setup methods route through here and hand the data to Local.SetupForGame.
        /// </summary>
        protected void CreateTranslationNodes(GameData data, bool replaceStringsInData)
        {
            Local.SetupForGame(data);
        }

        /// <summary>
        /// Recurses through public properties. Each non-null string becomes an entry keyed by the
        /// prefix plus the property name. Each item of a generic list is visited with the prefix
        /// plus the item's type name plus its index, so the second Item in a list gets the prefix
        /// "Item1" and its Desc property the key "Item1Desc". Other property types are not
        /// descended into.
        /// </summary>
        protected void InnerCreateTranslationNodes(GameData data, object obj, bool replaceStringsInData, string prefix)
        {
            if (prefix == null)
                prefix = "";

            var refServ = new ReflectionService();
            if (data == null || obj == null)
            {
                return;
            }

            if (data.Locals == null)
            {
                data.Locals = new List<Local>();
            }

            var t = obj.GetType();
            if (t.Name == "WeightedName")  //hack - who knows what desc is going to be...
            {
                return;
            }

            var plist = t.GetProperties();
            foreach (var p in plist)
            {
                var innerO = DomainUtils.GetObjectValue(obj, p);
                if (innerO == null)
                {
                    continue;
                }

                var innerT = innerO.GetType();
                if (innerT.FullName == "System.String")
                {
                    var name = prefix + p.Name;
                    AddToLocals(data, name, innerO.ToString());
                }
                else if (refServ.IsGenericList(innerT))
                {
                    var countO = refServ.GetObjectValue(innerO, "Count");
                    if (countO == null)
                    {
                        continue;
                    }

                    var count = 0;
                    // Count is read by reflection and parsed; a failed parse leaves 0, so the list
                    // is skipped like an empty one.
                    int.TryParse(countO.ToString(), out count);
                    if (count < 1)
                    {
                        continue;
                    }

                    var item = innerT.GetProperty("Item");
                    if (item == null)
                    {
                        continue;
                    }

                    for (var ct = 0; ct < count; ct++)
                    {
                        // Items are read through the "Item" indexer property using the loop index.
                        var itemO = item.GetValue(innerO, (object[])new object[] { ct });
                        if (itemO == null)
                        {
                            continue;
                        }

                        var typeO = itemO.GetType();
                        InnerCreateTranslationNodes(data, itemO, replaceStringsInData, prefix + typeO.Name + ct);

                    }
                }
            }

            return;
        }
        /// <summary>
        /// Keys are lowercased and filtered. Keys containing "url", "local", "tutorialaction" or
        /// "texture", or whose last "id" sits at the very end, are ignored. A one-character key is
        /// also ignored, because LastIndexOf returns -1, which equals 1 - 2. An existing entry with
        /// the same key has its English text overwritten rather than being duplicated.
        /// </summary>
        protected void AddToLocals(GameData data, string key, string val)
        {
            if (data == null || string.IsNullOrEmpty(key) || string.IsNullOrEmpty(val))
            {
                return;
            }

            key = key.ToLower();
            if (key.IndexOf("url") >= 0 || key.LastIndexOf("id") == key.Length - 2 || key.IndexOf("local") >= 0 || key.IndexOf("tutorialaction") >= 0
                || key.IndexOf("texture") >= 0)//hack
            {
                return;
            }

            if (data.Locals == null) data.Locals = new List<Local>();

            var local = GetLocal(data, key);

            if (local == null)
            {
                local = new Domain.Local();
                local.Key = key;
                data.Locals.Add(local);
            }

            local.ENDescription = val;

            return;
        }

        /// <summary>
        /// A linear scan comparing lowercased keys; it returns the first match or null.
        /// </summary>
        protected Local GetLocal(GameData data, string name)
        {
            if (data == null || data.Locals == null || string.IsNullOrEmpty(name))
            {
                return null;
            }

            var key = name.ToLower();
            foreach (var local in data.Locals)
            {
                if (local.Key != null && local.Key.ToLower() == key)
                {
                    return local;
                }
            }

            return null;
        }

        protected string GetCurrentLanguage(GameState gs)
        {
            return "EN";
        }

        public string FullTranslate(GameState gs, string text, params string[] args)
        {
            if (gs == null || string.IsNullOrEmpty(text))
            {
                return text;
            }

            var result = SimpleTranslate(gs, text);

            if (args != null)
            {
                for (var i = 0; i < args.Length && i < 9; i++)
                {
                    var raw = args[i];
                    var arg = SimpleTranslate(gs, args[i]);
                    if (string.IsNullOrEmpty(arg) && !string.IsNullOrEmpty(raw))
                    {
                        arg = raw;
                    }

                    result = result.Replace("@" + (i + 1), arg);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the entry's English text, or its French text when the language is "FR" and one
        /// exists. It returns the input itself when the key is unknown or the chosen text is empty.
        /// The cached dictionary is built on first use.
        /// </summary>
        public string SimpleTranslate(GameState gs, string txt)
        {
            var localDict = _localDict;
            if (localDict == null)
            {
                localDict = SetupLocalizationDictionary(gs);
            }

            if (string.IsNullOrEmpty(txt))
            {
                return txt;
            }

            var key = txt.ToLower();
            Local local = null;
            if (localDict.ContainsKey(key))
            {
                local = localDict[key];
                var currentLang = GetCurrentLanguage(gs);
                var toReturn = local.ENDescription;
				if (currentLang == "FR")
				{
					if (!string.IsNullOrEmpty(local.FRDescription))
					{
						toReturn = local.FRDescription;
					}
				}

                if (string.IsNullOrEmpty(toReturn))
                {
                    toReturn = txt; //source language
                }

                return toReturn;
            }

            else
                return txt;

        }


        /// <summary>
        /// Dropping the cache makes the next lookup rebuild the dictionary from the current
        /// gs.data.Locals.
        /// </summary>
        protected void ClearCache(GameState gs)
        {
            _localDict = null;
        }

        /// <summary>
        /// The check is repeated inside _cacheLock so only one caller builds the dictionary.
        /// Missing data or Locals returns an empty dictionary that is not cached, so a later call
        /// retries. With duplicate keys, the later entry wins.
        /// </summary>
        protected IDictionary<string, Local> SetupLocalizationDictionary(GameState gs)
        {
            lock (_cacheLock)
            {
                if (_localDict != null || gs == null)
                {
                    return _localDict;
                }

                var localDict = new Dictionary<string, Local>();
                if (gs.data == null || gs.data.Locals == null)
                {
                    return localDict;
                }

                foreach (var loc in gs.data.Locals)
                {
                    if (string.IsNullOrEmpty(loc.Key))
                    {
                        continue;
                    }

                    var key = loc.Key.ToLower();
                    if (localDict.ContainsKey(key))
                    {
                        localDict.Remove(key);
                    }

                    localDict[key] = loc;
                }

                _localDict = localDict;
                return localDict;
            }
        }
        protected object _cacheLock = new object();
        protected IDictionary<string, Local> _localDict = null;
    }
}
