using System;

namespace Domain
{
    /// <summary>
    /// The comparisons a QueryParams.Operator takes; each is the operator text kept in Comparison.
    /// </summary>
    public class QueryOp
    {
        public const string Equal = "=";
        public const string GreaterOrEqual = ">=";
    }
}
