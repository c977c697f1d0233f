/*
 * Stores strings and byte arrays as files in one folder. Each key maps to an escaped file name
 * ending in .txt for text or .bin for bytes. The constructor creates the folder. Every read, write
 * and delete runs under a lock held by the instance, so calls on the same object do not
 * interleave. A null or empty key is ignored: Load gives "", LoadBytes gives null, and saves and
 * deletes do nothing.
 */
using System;
using System.IO;
using Domain;

namespace Common.Repo
{
    /// <summary>
    /// Plain strings and bytes in one folder, one file per key.
    /// </summary>
    public class LocalStringRepository : IStringRepository
    {
        public const string StringExtension = ".txt";
        public const string BytesExtension = ".bin";

        protected string _folder;
        /// <summary>
        /// The lock belongs to each instance, so two repositories on the same folder are not
        /// serialized against each other.
        /// </summary>
        private object _lock = new object();

        public LocalStringRepository(string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(_folder);
        }

        protected string GetPath(string key, string extension)
        {
            // Escaping keeps characters such as '/' out of the file name, e.g. key "a/b" becomes
            // "a%2Fb.txt".
            return Path.Combine(_folder, Uri.EscapeDataString(key) + extension);
        }

        /// <summary>
        /// A missing key gives an empty string.
        /// </summary>
        public string Load(string id)
        {
            if (string.IsNullOrEmpty(id))
                return "";
            lock (_lock)
            {
                string path = GetPath(id, StringExtension);
                if (!File.Exists(path))
                    return "";
                return File.ReadAllText(path);
            }
        }

        public void Save(string key, string val)
        {
            if (string.IsNullOrEmpty(key))
                return;
            lock (_lock)
            {
                // A null value is written as an empty file, which Load then reads back as "".
                File.WriteAllText(GetPath(key, StringExtension), val ?? "");
            }
        }

        public void Delete(string id)
        {
            if (string.IsNullOrEmpty(id))
                return;
            lock (_lock)
            {
                // File.Delete does nothing for a missing file, so this removes whichever of the
                // key's two files exist.
                File.Delete(GetPath(id, StringExtension));
                File.Delete(GetPath(id, BytesExtension));
            }
        }

        /// <summary>
        /// A missing key gives null.
        /// </summary>
        public byte[] LoadBytes(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            lock (_lock)
            {
                string path = GetPath(id, BytesExtension);
                if (!File.Exists(path))
                    return null;
                return File.ReadAllBytes(path);
            }
        }

        public void SaveBytes(string key, byte[] val)
        {
            if (string.IsNullOrEmpty(key))
                return;
            lock (_lock)
            {
                File.WriteAllBytes(GetPath(key, BytesExtension), val ?? new byte[0]);
            }
        }
    }
}
