using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Domain;

namespace Common.Repo
{
    /// <summary>
    /// Stores objects of type T in one folder, one file per key, each file holding the
    /// SerializationUtils form of the object. Queries load every stored object and filter them by
    /// property name and value, so the query forms of the database repositories work on files.
    /// </summary>
    public class LocalRepository<T> : IQueryRepository<T>, INoSQLRepository<T>
    {
        public const string FileExtension = ".txt";

        /// <summary>
        /// The properties LoadAll(id) matches id against, the first one T has: the guild, event or
        /// owner the objects belong to.
        /// </summary>
        public static readonly string[] ParentKeys = new string[] { QueryParams.GuildId, QueryParams.EventId, QueryParams.OwnerId };

        public RepositoryData data { get; set; }

        protected string _folder;
        protected Type _createType;
        protected long _lastRowId = 0;
        private static object _fileLock = new object();

        public LocalRepository(string folder, Type createType)
        {
            _folder = folder;
            _createType = createType;
            Directory.CreateDirectory(_folder);
        }

        #region IRepository

        public T Load(string id)
        {
            object obj = LoadObject(_folder, id);
            if (obj is T)
                return (T)obj;
            return default(T);
        }

        /// <summary>
        /// Saves under id, or under the object's Id when id is empty.
        /// </summary>
        public bool Save(T t, string id = "")
        {
            if (t == null)
                return false;
            if (string.IsNullOrEmpty(id))
                id = GetKey(t);
            return StringSave(id, SerializationUtils.SerializeCompress64(t));
        }

        /// <summary>
        /// Writes already serialized text (SerializationUtils.SerializeCompress64) under id.
        /// </summary>
        public bool StringSave(string id, string data)
        {
            if (string.IsNullOrEmpty(id) || data == null)
                return false;
            try
            {
                lock (_fileLock)
                {
                    File.WriteAllText(GetPath(_folder, id), data);
                }
                return true;
            }
            catch (Exception e)
            {
                LocalTrace.TraceException(e, "LocalRepository.StringSave");
                return false;
            }
        }

        public bool Delete(T t)
        {
            if (t == null)
                return false;
            string id = GetKey(t);
            if (string.IsNullOrEmpty(id))
                return false;
            try
            {
                lock (_fileLock)
                {
                    File.Delete(GetPath(_folder, id));
                }
                return true;
            }
            catch (Exception e)
            {
                LocalTrace.TraceException(e, "LocalRepository.Delete");
                return false;
            }
        }

        /// <summary>
        /// With no id, every stored object. With an id, the objects that belong to it: those whose
        /// first ParentKeys property has that value.
        /// </summary>
        public IList<T> LoadAll(string id = "")
        {
            List<T> list = LoadEverything();
            if (string.IsNullOrEmpty(id))
                return list;
            string parentKey = ParentKeys.FirstOrDefault(k => FindProperty(typeof(T), k) != null);
            if (parentKey == null)
                return list;
            return list.Where(o => Matches(o, new QueryParams(parentKey, id))).ToList();
        }

        public bool SaveAll(IList<T> list)
        {
            if (list == null)
                return false;
            bool ok = true;
            foreach (T t in list)
            {
                if (!Save(t))
                    ok = false;
            }
            return ok;
        }

        #endregion

        #region INoSQLRepository

        /// <summary>
        /// The stored objects whose property key (any case) equals val; with an id, only the object
        /// stored under that id.
        /// </summary>
        public IList<T> KeyQuery(string key, string val, string id = "")
        {
            List<T> list;
            if (string.IsNullOrEmpty(id))
            {
                list = LoadEverything();
            }
            else
            {
                list = new List<T>();
                T t = Load(id);
                if (t != null)
                    list.Add(t);
            }
            return list.Where(o => Matches(o, new QueryParams(key, val))).ToList();
        }

        /// <summary>
        /// Files need no separate index: KeyQuery reads the objects themselves, so saving the
        /// object is all an index needs.
        /// </summary>
        public bool SaveOneIndex(T t, string key, string val)
        {
            return Save(t);
        }

        public bool SaveAllIndexes(T t)
        {
            return Save(t);
        }

        public T Create()
        {
            if (_createType == null)
                return default(T);
            return (T)Activator.CreateInstance(_createType);
        }

        #endregion

        #region IQueryRepository

        /// <summary>
        /// Keeps the objects matching every condition. LimitStart skips that many results and
        /// LimitSize caps them; AnimalIds is a comma list of Ids; an explicit condition
        /// "alias.Field op value" is read as a condition on Field, with GetDate() meaning now.
        /// </summary>
        public IList<T> LoadQuery(IList<QueryParams> args)
        {
            IEnumerable<T> list = LoadEverything();
            int start = 0;
            int size = 0;
            if (args != null)
            {
                foreach (QueryParams qp in args)
                {
                    if (qp == null || string.IsNullOrEmpty(qp.Key))
                        continue;
                    QueryParams cond = qp;
                    if (qp.Key == QueryParams.LimitStart)
                    {
                        int.TryParse(qp.Val, out start);
                        continue;
                    }
                    if (qp.Key == QueryParams.LimitSize)
                    {
                        int.TryParse(qp.Val, out size);
                        continue;
                    }
                    if (qp.Key == QueryParams.AnimalIds)
                    {
                        HashSet<string> ids = new HashSet<string>((qp.Val ?? "").Split(',').Select(s => s.Trim()));
                        list = list.Where(o => ids.Contains(ValueToString(GetValue(o, QueryParams.Id))));
                        continue;
                    }
                    if (qp.Key == QueryParams.Explicit)
                    {
                        Match m = Regex.Match(qp.GetExplicitArg(), @"^\s*(?:\w+\.)?(\w+)\s*(<=|>=|<>|!=|=|<|>)\s*'?(.*?)'?\s*$");
                        if (!m.Success)
                            continue;
                        cond = new QueryParams(m.Groups[1].Value, m.Groups[3].Value, m.Groups[2].Value);
                    }
                    list = list.Where(o => Matches(o, cond)).ToList();
                }
            }
            list = list.Skip(Math.Max(start, 0));
            if (size > 0)
                list = list.Take(size);
            return list.ToList();
        }

        public object GetValue(long id, string fieldname)
        {
            T t = Load(id.ToString());
            if (t == null)
                return null;
            return GetValue(t, fieldname);
        }

        public IDictionary<string, object> GetValues(long id, IList<string> fieldNames)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            T t = Load(id.ToString());
            if (t == null || fieldNames == null)
                return dict;
            foreach (string name in fieldNames)
                dict[name] = GetValue(t, name);
            return dict;
        }

        public bool SetValue(long id, string fieldName, object value)
        {
            T t = Load(id.ToString());
            if (t == null || !SetObjectValue(t, fieldName, value))
                return false;
            return Save(t);
        }

        public bool SetValues(long id, IList<QueryParams> fields)
        {
            T t = Load(id.ToString());
            if (t == null || fields == null)
                return false;
            foreach (QueryParams qp in fields)
            {
                if (qp == null || !SetObjectValue(t, qp.Key, qp.Val))
                    return false;
            }
            return Save(t);
        }

        /// <summary>
        /// Saves only when the stored copy matches every restriction (for example the owner and
        /// price a sale was agreed on), so a change made meanwhile stops the save.
        /// </summary>
        public bool SaveWithExtraRestrictions(T t, List<QueryParams> extraRestrictions)
        {
            if (t == null)
                return false;
            lock (_fileLock)
            {
                T stored = Load(GetKey(t));
                if (stored == null)
                    return false;
                if (extraRestrictions != null && !extraRestrictions.All(qp => qp == null || Matches(stored, qp)))
                    return false;
                return Save(t);
            }
        }

        /// <summary>
        /// The next free row id: one above the highest numeric key stored, id and any id handed out
        /// before. A given object gets it as its Id and is saved under it.
        /// </summary>
        public long CreateNewRowId(T currObj, long id = 0)
        {
            long newId;
            lock (_fileLock)
            {
                long maxId = Math.Max(id, _lastRowId);
                foreach (string key in GetStoredKeys())
                {
                    long k;
                    if (long.TryParse(key, out k) && k > maxId)
                        maxId = k;
                }
                newId = maxId + 1;
                _lastRowId = newId;
            }
            if (currObj != null && SetObjectValue(currObj, QueryParams.Id, newId))
                Save(currObj);
            return newId;
        }

        public string GetTableName()
        {
            return typeof(T).Name + "s";
        }

        /// <summary>
        /// Files are not joined to other tables, so there is no join query.
        /// </summary>
        public string FullJoinQuery()
        {
            return "";
        }

        public string FullJoinQueryTableAbbrev()
        {
            return "";
        }

        public T SimpleLoad(string id)
        {
            return Load(id);
        }

        public bool SimpleSave(T t, List<QueryParams> extraRestrictions = null)
        {
            if (extraRestrictions == null || extraRestrictions.Count == 0)
                return Save(t);
            return SaveWithExtraRestrictions(t, extraRestrictions);
        }

        /// <summary>
        /// Sets the updateArgs values on every object matching whereArgs and saves them.
        /// </summary>
        public bool UpdateTable(IList<QueryParams> updateArgs, IList<QueryParams> whereArgs)
        {
            if (updateArgs == null)
                return false;
            bool ok = true;
            foreach (T t in LoadQuery(whereArgs))
            {
                foreach (QueryParams qp in updateArgs)
                {
                    if (qp != null && !SetObjectValue(t, qp.Key, qp.Val))
                        ok = false;
                }
                if (!Save(t))
                    ok = false;
            }
            return ok;
        }

        public IList<QueryParams> OverrideSearchParameters(IList<QueryParams> args)
        {
            return args;
        }

        /// <summary>
        /// fieldName is a property of T, or the membership form the guild services pass (with
        /// addFinalParenthesis): "Id in (Select m.GuildId as Id from Members m [INNER JOIN Others a
        /// ON m.OtherId=a.Id] where m.GuildId=g.Id and m.Field" or "... and a.Field". That form
        /// gives the objects whose Id is the GuildId of a stored member whose Field (or whose
        /// joined object's Field) equals fieldValue.
        /// </summary>
        public IList<T> QueryOnOneField(string fieldName, string fieldValue, bool addFinalParenthesis = false)
        {
            if (string.IsNullOrEmpty(fieldName))
                return new List<T>();
            Match m = Regex.Match(fieldName, @"^\s*Id in \(Select m\.(\w+) as Id from (\w+)s m (?:INNER JOIN (\w+)s a ON m\.(\w+)=a\.Id )?where m\.\w+=g\.Id and (m|a)\.(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                return LoadEverything().Where(o => Matches(o, new QueryParams(fieldName, fieldValue))).ToList();

            string parentFolder = Path.GetDirectoryName(_folder);
            string selectField = m.Groups[1].Value;
            QueryParams cond = new QueryParams(m.Groups[6].Value, fieldValue);
            HashSet<string> ids = new HashSet<string>();
            foreach (object member in LoadFolder(Path.Combine(parentFolder, m.Groups[2].Value)))
            {
                object target = member;
                if (m.Groups[5].Value == "a")
                    target = LoadObject(Path.Combine(parentFolder, m.Groups[3].Value), ValueToString(GetValue(member, m.Groups[4].Value)));
                if (target != null && Matches(target, cond))
                    ids.Add(ValueToString(GetValue(member, selectField)));
            }
            return LoadEverything().Where(o => ids.Contains(ValueToString(GetValue(o, QueryParams.Id)))).ToList();
        }

        /// <summary>
        /// Adds amount to a numeric property of the object stored under id.
        /// </summary>
        public bool AddAmount(long id, string fieldName, double amount)
        {
            lock (_fileLock)
            {
                T t = Load(id.ToString());
                if (t == null)
                    return false;
                double current;
                if (!TryGetNumber(GetValue(t, fieldName), out current))
                    return false;
                if (!SetObjectValue(t, fieldName, current + amount))
                    return false;
                return Save(t);
            }
        }

        /// <summary>
        /// Deletes every object matching the conditions (as in LoadQuery).
        /// </summary>
        public bool DeleteByQuery(IList<QueryParams> args)
        {
            bool ok = true;
            foreach (T t in LoadQuery(args))
            {
                if (!Delete(t))
                    ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Writes every object matching the condition again.
        /// </summary>
        public bool UpdateByQuery(QueryParams arg)
        {
            return SaveAll(LoadQuery(new List<QueryParams> { arg }));
        }

        /// <summary>
        /// Whether a stored object holds key as one of its text values (a marker row saved under
        /// that name, for example).
        /// </summary>
        public bool HasProperty(string key)
        {
            if (string.IsNullOrEmpty(key))
                return false;
            return LoadEverything().Any(o => o.GetType().GetProperties().Any(p => p.PropertyType == typeof(string) && p.GetIndexParameters().Length == 0 && (string)p.GetValue(o) == key));
        }

        #endregion

        #region Files

        protected static string GetPath(string folder, string id)
        {
            return Path.Combine(folder, Uri.EscapeDataString(id) + FileExtension);
        }

        protected IList<string> GetStoredKeys()
        {
            List<string> keys = new List<string>();
            if (!Directory.Exists(_folder))
                return keys;
            foreach (string file in Directory.GetFiles(_folder, "*" + FileExtension))
                keys.Add(Uri.UnescapeDataString(Path.GetFileNameWithoutExtension(file)));
            return keys;
        }

        protected static object LoadObject(string folder, string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            try
            {
                string txt;
                lock (_fileLock)
                {
                    string path = GetPath(folder, id);
                    if (!File.Exists(path))
                        return null;
                    txt = File.ReadAllText(path);
                }
                return SerializationUtils.DecompressDeserialize64(txt);
            }
            catch (Exception e)
            {
                LocalTrace.TraceException(e, "LocalRepository.LoadObject");
                return null;
            }
        }

        protected static IList<object> LoadFolder(string folder)
        {
            List<object> list = new List<object>();
            if (!Directory.Exists(folder))
                return list;
            foreach (string file in Directory.GetFiles(folder, "*" + FileExtension))
            {
                object obj = LoadObject(folder, Uri.UnescapeDataString(Path.GetFileNameWithoutExtension(file)));
                if (obj != null)
                    list.Add(obj);
            }
            return list;
        }

        protected List<T> LoadEverything()
        {
            return LoadFolder(_folder).OfType<T>().ToList();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The key an object is stored under: its Id.
        /// </summary>
        protected static string GetKey(object obj)
        {
            return ValueToString(GetValue(obj, QueryParams.Id));
        }

        /// <summary>
        /// Finds a public property by name in any case. A name that is not a property but starts
        /// with the name of the type or one of its base types is tried without it, so "GuildName"
        /// on a guild reads Name.
        /// </summary>
        protected static PropertyInfo FindProperty(Type t, string name)
        {
            if (t == null || string.IsNullOrEmpty(name))
                return null;
            PropertyInfo[] props = t.GetProperties();
            PropertyInfo info = props.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (info != null)
                return info;
            for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
            {
                if (name.Length > bt.Name.Length && name.StartsWith(bt.Name, StringComparison.OrdinalIgnoreCase))
                    return FindProperty(t, name.Substring(bt.Name.Length));
            }
            return null;
        }

        protected static object GetValue(object obj, string name)
        {
            if (obj == null)
                return null;
            PropertyInfo info = FindProperty(obj.GetType(), name);
            if (info == null || info.GetIndexParameters().Length > 0)
                return null;
            return info.GetValue(obj);
        }

        protected static bool SetObjectValue(object obj, string name, object value)
        {
            if (obj == null)
                return false;
            PropertyInfo info = FindProperty(obj.GetType(), name);
            if (info == null || !info.CanWrite)
                return false;
            try
            {
                Type pt = Nullable.GetUnderlyingType(info.PropertyType) ?? info.PropertyType;
                object converted = value;
                if (value != null && !pt.IsInstanceOfType(value))
                {
                    if (pt.IsEnum)
                        converted = Enum.Parse(pt, value.ToString());
                    else if (pt == typeof(bool) && value.ToString() == "1")
                        converted = true;
                    else if (pt == typeof(bool) && value.ToString() == "0")
                        converted = false;
                    else
                        converted = Convert.ChangeType(value, pt, CultureInfo.InvariantCulture);
                }
                info.SetValue(obj, converted);
                return true;
            }
            catch (Exception e)
            {
                LocalTrace.TraceException(e, "LocalRepository.SetObjectValue");
                return false;
            }
        }

        protected static string ValueToString(object val)
        {
            if (val == null)
                return "";
            return Convert.ToString(val, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Numbers, and bools as 1 or 0, so "Completed = 0" matches false.
        /// </summary>
        protected static bool TryGetNumber(object val, out double d)
        {
            d = 0;
            if (val == null || val is DateTime)
                return false;
            if (val is bool)
            {
                d = (bool)val ? 1 : 0;
                return true;
            }
            string s = ValueToString(val);
            bool b;
            if (bool.TryParse(s, out b))
            {
                d = b ? 1 : 0;
                return true;
            }
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// Compares the object's property with the condition's value: as dates when the property is
        /// a date (GetDate() meaning now), as numbers when both are numbers, else as text in any
        /// case. LIKE looks for the text inside the value; Bits and NotBits test flag bits. An
        /// object without the property does not match.
        /// </summary>
        protected static bool Matches(object obj, QueryParams qp)
        {
            if (obj == null || qp == null || FindProperty(obj.GetType(), qp.Key) == null)
                return false;
            object val = GetValue(obj, qp.Key);
            string arg = qp.Val ?? "";
            string op = (qp.Comparison ?? "=").Trim().ToUpperInvariant();

            if (op == QueryParams.Like)
                return ValueToString(val).IndexOf(arg.Trim('%'), StringComparison.OrdinalIgnoreCase) >= 0;

            double a, b;
            if (op == QueryParams.BitsSet.ToUpperInvariant() || op == QueryParams.BitsNotSet.ToUpperInvariant())
            {
                if (!TryGetNumber(val, out a) || !TryGetNumber(arg, out b))
                    return false;
                long bits = (long)a & (long)b;
                return op == QueryParams.BitsSet.ToUpperInvariant() ? bits == (long)b : bits == 0;
            }

            int cmp;
            if (val is DateTime)
            {
                DateTime other;
                if (arg.Trim().Equals("GetDate()", StringComparison.OrdinalIgnoreCase))
                    other = DateTime.UtcNow;
                else if (!DateTime.TryParse(arg, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out other))
                    return false;
                cmp = ((DateTime)val).CompareTo(other);
            }
            else if (TryGetNumber(val, out a) && TryGetNumber(arg, out b))
            {
                cmp = a.CompareTo(b);
            }
            else
            {
                cmp = string.Compare(ValueToString(val), arg, StringComparison.OrdinalIgnoreCase);
            }

            switch (op)
            {
                case "=": return cmp == 0;
                case "!=":
                case "<>": return cmp != 0;
                case "<": return cmp < 0;
                case "<=": return cmp <= 0;
                case ">": return cmp > 0;
                case ">=": return cmp >= 0;
            }
            return false;
        }

        #endregion
    }
}
