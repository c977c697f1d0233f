/*
 * Combinat settings created blank: passing true skips every default value.
 */
using System;

namespace Domain.Combinat
{
    [Serializable]
    public class CombinatAI : CombinatBaseData
    {
        public CombinatAI()
            : base(true)
        {
        }
    }
}
