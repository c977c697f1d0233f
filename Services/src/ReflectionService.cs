using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Domain;

namespace Services
{
    /// <summary>
    /// Reflection helpers: registries of ISetupDictionary classes, list types, and property values
    /// read and written by name.
    /// </summary>
    public class ReflectionService : IService
    {
        /// <summary>
        /// One instance of every concrete ISetupDictionary class implementing T in the Services and
        /// Domain assemblies (and T's own), keyed by its GetKey().
        /// </summary>
        public IDictionary<object, T> SetupDictionary<T>()
        {
            Dictionary<object, T> dict = new Dictionary<object, T>();
            List<Assembly> assemblies = new List<Assembly>();
            foreach (Assembly a in new Assembly[] { typeof(ReflectionService).Assembly, typeof(ISetupDictionary).Assembly, typeof(T).Assembly })
            {
                if (!assemblies.Contains(a))
                    assemblies.Add(a);
            }

            foreach (Assembly a in assemblies)
            {
                foreach (Type t in a.GetTypes())
                {
                    if (!t.IsClass || t.IsAbstract || t.ContainsGenericParameters)
                        continue;
                    if (!typeof(T).IsAssignableFrom(t) || !typeof(ISetupDictionary).IsAssignableFrom(t))
                        continue;
                    if (t.GetConstructor(Type.EmptyTypes) == null)
                        continue;

                    ISetupDictionary obj = (ISetupDictionary)Activator.CreateInstance(t);
                    object key = obj.GetKey();
                    if (key != null)
                        dict[key] = (T)obj;
                }
            }
            return dict;
        }

        /// <summary>
        /// Arrays and types that are or implement a generic IList.
        /// </summary>
        public bool IsList(Type t)
        {
            return GetListInnerType(t) != null;
        }

        /// <summary>
        /// A generic type, such as List&lt;T&gt;, that is a list.
        /// </summary>
        public bool IsGenericList(Type t)
        {
            return t != null && t.IsGenericType && typeof(IList).IsAssignableFrom(t);
        }

        /// <summary>
        /// The item type of an array or generic list type, else null.
        /// </summary>
        public Type GetListInnerType(Type t)
        {
            if (t == null)
                return null;
            if (t.IsArray)
                return t.GetElementType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IList<>))
                return t.GetGenericArguments()[0];
            foreach (Type it in t.GetInterfaces())
            {
                if (it.IsGenericType && it.GetGenericTypeDefinition() == typeof(IList<>))
                    return it.GetGenericArguments()[0];
            }
            return null;
        }

        /// <summary>
        /// The first generic argument of a generic type, else null.
        /// </summary>
        public Type GetGenericInnerType(Type t)
        {
            if (t == null || !t.IsGenericType)
                return null;
            return t.GetGenericArguments()[0];
        }

        /// <summary>
        /// The name of data's list property holding items of the named type (e.g. "ItemCategories"
        /// for "ItemCategory"), else the type name plus "s".
        /// </summary>
        public string GetDataTableName(GameData data, string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                return typeName;
            if (data != null)
            {
                foreach (PropertyInfo p in data.GetType().GetProperties())
                {
                    Type inner = GetListInnerType(p.PropertyType);
                    if (inner != null && inner.Name == typeName)
                        return p.Name;
                }
            }
            return typeName + "s";
        }

        public object GetObjectValue(object obj, string propName)
        {
            if (obj == null || string.IsNullOrEmpty(propName))
                return null;
            return DomainUtils.GetObjectValue(obj, FindProperty(obj.GetType(), propName));
        }

        /// <summary>
        /// Sets the named property; a missing or read-only property is left alone.
        /// </summary>
        public void SetObjectValue(object obj, string propName, object value)
        {
            if (obj == null || string.IsNullOrEmpty(propName))
                return;
            DomainUtils.SetObjectValue(obj, FindProperty(obj.GetType(), propName), value);
        }

        /// <summary>
        /// The list as items of S: items that are already S are kept, others are copied into a new
        /// S property by property. Then every id that S names with a public int constant and the
        /// list lacks is added as a new S named after the constant (e.g. ItemCategory.Gem = 40
        /// gives { Id = 40, Name = "Gem" }), so a null list gives just those.
        /// </summary>
        public IList<T> GenDataList<S, T>(IList<T> origList) where S : T, new()
        {
            List<T> list = new List<T>();
            if (origList == null)
                origList = new List<T>();
            foreach (T item in origList)
            {
                if (item == null || item is S)
                {
                    list.Add(item);
                    continue;
                }
                S newItem = new S();
                foreach (PropertyInfo p in typeof(T).GetProperties())
                {
                    if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                        p.SetValue(newItem, p.GetValue(item));
                }
                list.Add(newItem);
            }
            foreach (FieldInfo f in typeof(S).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
            {
                if (!f.IsLiteral || f.FieldType != typeof(int))
                    continue;
                int id = (int)f.GetValue(null);
                if (list.Exists(item => item is IId && ((IId)item).Id == id))
                    continue;
                S constItem = new S();
                SetObjectValue(constItem, "Id", id);
                SetObjectValue(constItem, "Name", f.Name);
                list.Add(constItem);
            }
            return list;
        }

        /// <summary>
        /// The name of the first public static field or constant of the type holding value.
        /// </summary>
        public string GetStaticNameFromValue(Type type, object value)
        {
            if (type == null)
                return null;
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (object.Equals(f.GetValue(null), value))
                    return f.Name;
            }
            return null;
        }

        /// <summary>
        /// Replaces the item with the same Id, or adds it.
        /// </summary>
        public void AddOrUpdateItem<T>(IList<T> list, T item) where T : IId
        {
            if (list == null || item == null)
                return;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != null && list[i].Id == item.Id)
                {
                    list[i] = item;
                    return;
                }
            }
            list.Add(item);
        }

        /// <summary>
        /// The most derived public property of that name (a derived class may hide a base one).
        /// </summary>
        protected PropertyInfo FindProperty(Type t, string propName)
        {
            for (Type bt = t; bt != null; bt = bt.BaseType)
            {
                PropertyInfo p = bt.GetProperty(propName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null)
                    return p;
            }
            return null;
        }
    }
}
