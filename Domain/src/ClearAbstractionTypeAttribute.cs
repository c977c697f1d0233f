using System;
using System.Collections;

namespace Domain
{
    /// <summary>
    /// Empties a list whose items are kept elsewhere.
    /// </summary>
    public class ClearAbstractionTypeAttribute : Attribute
    {
        public void ClearList(object list)
        {
            IList ilist = list as IList;
            if (ilist != null && !ilist.IsReadOnly && !ilist.IsFixedSize)
                ilist.Clear();
        }
    }
}
