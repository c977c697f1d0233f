using System;
using System.Security.Cryptography;
using System.Text;

namespace Domain
{
    public class HashUtils
    {
        /// <summary>
        /// A new unique id as text.
        /// </summary>
        public static string NewGuid()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// MD5 of the UTF-8 text as 32 lowercase hex digits; null counts as empty.
        /// </summary>
        public static string GetMD5Hash(string txt)
        {
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(txt ?? ""));
            return Convert.ToHexString(hash).ToLowerInvariant();
        }

        /// <summary>
        /// The user id for an account on a network: the same network and network id always give
        /// the same id.
        /// </summary>
        public static string GenUserId(string networkName, string networkId)
        {
            return GetMD5Hash(networkName + "|" + networkId);
        }
    }
}
