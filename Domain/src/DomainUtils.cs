using System;
using System.Reflection;

namespace Domain
{
    /// <summary>
    /// Reflection helpers for DomainSerializer and the services.
    /// </summary>
    public class DomainUtils
    {
        /// <summary>
        /// Short names of the System types that are written as one text line (see IsValueType).
        /// </summary>
        public static readonly string[] BaseValueTypes = new string[]
        {
            "Boolean", "Byte", "SByte", "Int16", "UInt16", "Int32", "UInt32", "Int64", "UInt64",
            "Single", "Double", "Decimal", "DateTime",
        };

        /// <summary>
        /// True for the short type names in BaseValueTypes, e.g. "Int32".
        /// </summary>
        public static bool IsValueType(string typeName)
        {
            return Array.IndexOf(BaseValueTypes, typeName) >= 0;
        }

        /// <summary>
        /// Parses val as the System type with this full name (e.g. "System.Int32"). Gives null
        /// for other types or text that does not parse.
        /// </summary>
        public static object ValueFromString(string typeFullName, string val)
        {
            if (typeFullName == null || val == null)
                return null;

            switch (typeFullName)
            {
                case "System.Boolean": { bool v; if (bool.TryParse(val, out v)) return v; break; }
                case "System.Byte": { byte v; if (byte.TryParse(val, out v)) return v; break; }
                case "System.SByte": { sbyte v; if (sbyte.TryParse(val, out v)) return v; break; }
                case "System.Int16": { short v; if (short.TryParse(val, out v)) return v; break; }
                case "System.UInt16": { ushort v; if (ushort.TryParse(val, out v)) return v; break; }
                case "System.Int32": { int v; if (int.TryParse(val, out v)) return v; break; }
                case "System.UInt32": { uint v; if (uint.TryParse(val, out v)) return v; break; }
                case "System.Int64": { long v; if (long.TryParse(val, out v)) return v; break; }
                case "System.UInt64": { ulong v; if (ulong.TryParse(val, out v)) return v; break; }
                case "System.Single": { float v; if (float.TryParse(val, out v)) return v; break; }
                case "System.Double": { double v; if (double.TryParse(val, out v)) return v; break; }
                case "System.Decimal": { decimal v; if (decimal.TryParse(val, out v)) return v; break; }
                case "System.DateTime": { DateTime v; if (DateTime.TryParse(val, out v)) return v; break; }
            }
            return null;
        }

        /// <summary>
        /// The element type of an array, or the item type of a generic list; null otherwise.
        /// </summary>
        public static Type GetUnderlyingType(object obj)
        {
            if (obj == null)
                return null;

            Type t = obj.GetType();
            if (t.IsArray)
                return t.GetElementType();
            if (t.IsGenericType)
            {
                Type[] args = t.GetGenericArguments();
                if (args.Length == 1)
                    return args[0];
            }
            return null;
        }

        /// <summary>
        /// A new instance made with the type's parameterless constructor.
        /// </summary>
        public static object DefaultConstructor(Type t)
        {
            if (t == null)
                return null;
            return Activator.CreateInstance(t);
        }

        /// <summary>
        /// The value of the named public property, or null if there is no such readable property.
        /// </summary>
        public static object GetObjectValue(object obj, string propName)
        {
            if (obj == null || string.IsNullOrEmpty(propName))
                return null;
            return GetObjectValue(obj, obj.GetType().GetProperty(propName));
        }

        /// <summary>
        /// The property's value, or null for a missing, write-only or indexed property.
        /// </summary>
        public static object GetObjectValue(object obj, PropertyInfo info)
        {
            if (obj == null || info == null || !info.CanRead || info.GetIndexParameters().Length > 0)
                return null;
            return info.GetValue(obj, null);
        }

        /// <summary>
        /// Sets the property. Text for a value-type property is parsed first (see
        /// ValueFromString). A read-only property, or a value that does not fit the property's
        /// type, leaves it unchanged.
        /// </summary>
        public static void SetObjectValue(object obj, PropertyInfo info, object value)
        {
            if (obj == null || info == null || !info.CanWrite || info.GetIndexParameters().Length > 0)
                return;

            Type propType = info.PropertyType;
            string str = value as string;
            if (str != null && !propType.IsAssignableFrom(typeof(string)))
            {
                value = ValueFromString(propType.FullName, str);
                if (value == null)
                    return;
            }

            if (value != null && !propType.IsInstanceOfType(value))
                return;

            info.SetValue(obj, value, null);
        }
    }
}
