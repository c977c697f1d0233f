/*
 * A serializable named collection of WeightedName entries. The constructor sets Names to an empty
 * list rather than null.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    [Serializable]
    public class NameList
    {
        public string ListName { get; set; }

        public IList<WeightedName> Names { get; set; }

        public NameList()
        {
            Names = new List<WeightedName>();
        }
    }
}
