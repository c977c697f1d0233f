using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Domain;

namespace Common
{
    public class ListUtils
    {
        /// <summary>
        /// The items whose Id is above id, in list order.
        /// </summary>
        public static IList<T> GetListItemsAfter<T>(IList<T> list, int id) where T : IId
        {
            if (list == null)
                return new List<T>();
            return list.Where(item => item != null && item.Id > id).ToList();
        }

        /// <summary>
        /// One above the highest Id in the list; 1 for an empty list.
        /// </summary>
        public static int GetNextId<T>(IList<T> list) where T : IId
        {
            int maxId = 0;
            if (list != null)
            {
                foreach (T item in list)
                {
                    if (item != null && item.Id > maxId)
                        maxId = item.Id;
                }
            }
            return maxId + 1;
        }

        /// <summary>
        /// A new list sorted on the named property, as numbers or as text, rising or (descending)
        /// falling. Items with equal values keep their order.
        /// </summary>
        public static IList<T> OrderOn<T>(IList<T> list, string propName, bool numeric, bool descending)
        {
            if (list == null)
                return new List<T>();
            PropertyInfo info = typeof(T).GetProperty(propName);
            if (info == null)
                return new List<T>(list);
            if (numeric)
            {
                Func<T, double> num = item => item == null ? 0 : Convert.ToDouble(info.GetValue(item) ?? 0);
                return (descending ? list.OrderByDescending(num) : list.OrderBy(num)).ToList();
            }
            Func<T, string> txt = item => item == null ? "" : (info.GetValue(item) ?? "").ToString();
            return (descending ? list.OrderByDescending(txt, StringComparer.OrdinalIgnoreCase) : list.OrderBy(txt, StringComparer.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>
        /// The same items as a list of the base type T.
        /// </summary>
        public static List<T> ConvertFrom<S, T>(IList<S> list) where S : T
        {
            List<T> result = new List<T>();
            if (list == null)
                return result;
            foreach (S item in list)
                result.Add(item);
            return result;
        }

        /// <summary>
        /// A new list with the items of first followed by those of second.
        /// </summary>
        public static IList<T> Concat<T>(IList<T> first, IList<T> second)
        {
            List<T> result = new List<T>();
            if (first != null)
                result.AddRange(first);
            if (second != null)
                result.AddRange(second);
            return result;
        }
    }
}
