/*
 * Wraps an arbitrary object in Data and declares an empty marker attribute.
 */
using System;

namespace Domain
{
    public class ObjStub
    {
        public object Data { get; set; }
    }

    public class SkipSQLSave : System.Attribute
    {
        public SkipSQLSave()
            :base()
        {
        }
    }
}
