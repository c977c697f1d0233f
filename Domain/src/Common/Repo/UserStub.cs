using System;
using Domain;

namespace Common.Repo
{
    /// <summary>
    /// The stored user index that the user repository creates: enough of a user to find it by any
    /// of its query keys and to show it to others.
    /// </summary>
    [Serializable]
    public class UserStub : IUserStub
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public string NetworkName { get; set; }
        public string NetworkId { get; set; }
        public long DatabaseId { get; set; }
        public string Email { get; set; }
        public string SessionId { get; set; }
        public string Password { get; set; }
        public string Sex { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime LastLogin { get; set; }
        public DateTime LastNotification { get; set; }
        public String Landing { get; set; }
        public Boolean CreatedUser { get; set; }
        public String PasswordReset { get; set; }

        /// <summary>
        /// The properties a user can be looked up by ("Any" tries each in turn).
        /// </summary>
        public String GetQueryKeys()
        {
            return "Id Email Name NetworkId DatabaseId";
        }
    }
}
