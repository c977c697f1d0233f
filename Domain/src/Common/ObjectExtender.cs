using System;
using System.Reflection;
using System.Text.Json;
using Domain;

namespace Common
{
    /// <summary>
    /// Attribute lookups by name and the plain stored form of a game item.
    /// </summary>
    public static class ObjectExtender
    {
        /// <summary>
        /// The first attribute on the member (a property or a type, inherited ones included)
        /// whose class is called name or name + "Attribute"; null if none.
        /// </summary>
        public static object GetAttribute(MemberInfo member, string name)
        {
            if (member == null || string.IsNullOrEmpty(name))
                return null;
            foreach (object attr in member.GetCustomAttributes(true))
            {
                string attrName = attr.GetType().Name;
                if (attrName == name || attrName == name + "Attribute")
                    return attr;
            }
            return null;
        }

        public static bool HasAttribute(MemberInfo member, string name)
        {
            return GetAttribute(member, name) != null;
        }

        /// <summary>
        /// A new row T holding the item's Id and the item as JSON.
        /// </summary>
        public static T PlainReification<T>(this IIndexedGameItem item) where T : IndexedGameItem, new()
        {
            T row = new T();
            if (item == null)
                return row;
            row.Id = item.Id;
            row.JsonData = JsonSerializer.Serialize(item, item.GetType());
            return row;
        }
    }
}
