using System;

namespace Domain
{
    [Serializable]
    public class CompletedAchievement
    {
        public int Id { get; set; }
        public DateTime CompletedTime { get; set; }

        /// <summary>
        /// An achievement is recorded at the moment it is completed.
        /// </summary>
        public CompletedAchievement()
        {
            CompletedTime = DateTime.UtcNow;
        }
    }
}
