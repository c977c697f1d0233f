/*
 * Serializable record that pairs a string Id with a DateTime Date.
 */
using System;

namespace Domain
{
    [Serializable]
    public class CompletedAppRequest
    {
        public string Id { get; set; }
        public DateTime Date { get; set; }
    }
}
