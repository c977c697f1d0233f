using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Domain;

namespace Common
{
    /// <summary>
    /// Text form of stored objects: the DomainSerializer text, gzipped, in base64. The local
    /// repositories write and read this form, so a string made here can be saved with StringSave
    /// and loaded back as an object.
    /// </summary>
    public class SerializationUtils
    {
        public static string SerializeCompress64(object obj)
        {
            if (obj == null)
                return "";
            byte[] bytes = Encoding.UTF8.GetBytes(new DomainSerializer().SerializeObject(obj));
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    gz.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Reverses SerializeCompress64. Empty text gives null.
        /// </summary>
        public static object DecompressDeserialize64(string txt)
        {
            if (string.IsNullOrEmpty(txt))
                return null;
            using (MemoryStream input = new MemoryStream(Convert.FromBase64String(txt)))
            using (GZipStream gz = new GZipStream(input, CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                gz.CopyTo(output);
                return new DomainSerializer().DeserializeObject(Encoding.UTF8.GetString(output.ToArray()));
            }
        }
    }
}
