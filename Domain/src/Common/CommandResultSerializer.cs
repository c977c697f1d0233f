using System;
using System.Collections.Generic;
using System.IO;
using Domain;

namespace Common
{
    /// <summary>
    /// Turns lists of commands and results into text and back with the protobuf model
    /// (ProtoModelClass). Commands go as a list of Command messages, results as a ResultSet. The
    /// bytes become URL-safe base64 without padding ('-' and '_' for '+' and '/'), so the text can
    /// go in a URL query unescaped and never holds a newline, which ends a realtime message.
    /// Every direction uses the same form; the method names say who sends to whom.
    /// The model writes an object-typed Data only as a plain object, so a Command's or Result's
    /// Data travels in _DataString (the model's bytes of it, in base64) and _DataType (its type
    /// name), and is put back in Data on reading.
    /// </summary>
    public class CommandResultSerializer
    {
        static readonly ProtoModelClass Model = new ProtoModelClass();

        /// <summary>
        /// The model cannot write a member typed by an interface that holds an object (e.g.
        /// MoveToZoneData.ch, an IMonster): such Data goes as DomainSerializer text
        /// (SerializationUtils.SerializeCompress64), its type name marked with this.
        /// </summary>
        public const string TextDataMark = "text:";

        // client -> query server
        public string SerializeCommandsForWebServer(IList<Command> comms)
        {
            return SerializeCommands(comms);
        }

        public IList<Command> DeserializeCommandsFromWebClient(string txt)
        {
            return DeserializeCommands(txt);
        }

        // query server -> client
        public string SerializeResultsForWebClient(IList<Result> results)
        {
            return SerializeResults(results);
        }

        public IList<Result> DeserializeResultsFromWebServer(string txt)
        {
            return DeserializeResults(txt);
        }

        // client -> realtime room
        public string SerializeCommandsForRealtimeServer(IList<Command> comms)
        {
            return SerializeCommands(comms);
        }

        public IList<Command> DeserializeCommandsFromRealtimeClient(string txt)
        {
            return DeserializeCommands(txt);
        }

        // realtime room -> client
        public string SerializeResultsForRealtimeClient(IList<Result> results)
        {
            return SerializeResults(results);
        }

        public IList<Result> DeserializeResultsFromRealtimeServer(string txt)
        {
            return DeserializeResults(txt);
        }

        /// <summary>
        /// Null commands are left out. A null or empty list gives "".
        /// </summary>
        string SerializeCommands(IList<Command> comms)
        {
            List<Command> list = new List<Command>();
            if (comms != null)
            {
                foreach (Command comm in comms)
                {
                    if (comm != null)
                        list.Add(comm);
                }
            }
            return Write(list, list);
        }

        /// <summary>
        /// Null results are left out. A null or empty list gives "".
        /// </summary>
        string SerializeResults(IList<Result> results)
        {
            ResultSet rs = new ResultSet();
            if (results != null)
            {
                foreach (Result res in results)
                    rs.AddResult(res);
            }
            return Write(rs, rs.Results);
        }

        /// <summary>
        /// Null text, or text that does not decode in this form, gives null; "" gives an empty
        /// list.
        /// </summary>
        IList<Command> DeserializeCommands(string txt)
        {
            List<Command> list = Read(txt, typeof(List<Command>)) as List<Command>;
            if (list != null)
            {
                foreach (Command comm in list)
                    UnpackData(comm);
            }
            return list;
        }

        IList<Result> DeserializeResults(string txt)
        {
            ResultSet rs = Read(txt, typeof(ResultSet)) as ResultSet;
            if (rs == null)
                return null;
            if (rs.Results == null)
                rs.Results = new List<Result>();
            foreach (Result res in rs.Results)
                UnpackData(res);
            return rs.Results;
        }

        /// <summary>
        /// Data, _DataString, _DataType and a command's Vals are swapped for their wire form only
        /// while writing and put back afterwards, so the caller's objects are left as they were.
        /// A null command value goes as "", which GetVar gives for it anyway.
        /// </summary>
        string Write<T>(object root, IEnumerable<T> items) where T : IDataObject
        {
            List<Action> restore = new List<Action>();
            try
            {
                foreach (T item in items)
                {
                    IDataObject obj = item;
                    object data = obj.Data;
                    string dataString = obj._DataString;
                    string dataType = obj._DataType;
                    restore.Add(() => { obj.Data = data; obj._DataString = dataString; obj._DataType = dataType; });
                    if (data != null)
                    {
                        byte[] bytes = TryToBytes(data);
                        if (bytes != null)
                        {
                            obj._DataString = Convert.ToBase64String(bytes);
                            obj._DataType = data.GetType().FullName;
                        }
                        else
                            PackText(obj, data);
                        obj.Data = null;
                    }

                    Command comm = obj as Command;
                    if (comm != null && comm.Vals != null && comm.Vals.Contains(null))
                    {
                        List<string> vals = comm.Vals;
                        restore.Add(() => { comm.Vals = vals; });
                        comm.Vals = vals.ConvertAll(v => v ?? "");
                    }
                }
                try
                {
                    return ToText(ToBytes(root));
                }
                catch (InvalidOperationException)
                {
                    // a typed result whose ExtraData the model cannot write: it goes as text Data
                    foreach (T item in items)
                    {
                        Result res = item as Result;
                        object extra = res == null ? null : res.GetExtraData();
                        if (extra == null || TryToBytes(extra) != null)
                            continue;
                        restore.Add(() => res.SetExtraData(extra));
                        PackText(res, extra);
                        res.SetExtraData(null);
                    }
                    return ToText(ToBytes(root));
                }
            }
            finally
            {
                // last change first, so an item listed twice ends as it began
                for (int i = restore.Count - 1; i >= 0; i--)
                    restore[i]();
            }
        }

        object Read(string txt, Type type)
        {
            if (txt == null)
                return null;
            try
            {
                using (MemoryStream ms = new MemoryStream(FromText(txt.Trim())))
                {
                    return Model.Deserialize(ms, null, type);
                }
            }
            catch (FormatException)
            {
                return null;
            }
            catch (ProtoBuf.ProtoException)
            {
                return null;
            }
            catch (EndOfStreamException)
            {
                return null;
            }
            catch (OverflowException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        static void UnpackData(IDataObject obj)
        {
            if (obj == null || obj._DataType == null)
                return;
            if (obj._DataType.StartsWith(TextDataMark))
            {
                obj.Data = SerializationUtils.DecompressDeserialize64(obj._DataString);
                obj._DataString = null;
                obj._DataType = null;
                return;
            }
            Type t = FindType(obj._DataType);
            if (t == null)
                throw new InvalidOperationException("CommandResultSerializer: unknown data type " + obj._DataType);
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(obj._DataString ?? "")))
            {
                obj.Data = Model.Deserialize(ms, null, t);
            }
            obj._DataString = null;
            obj._DataType = null;
        }

        /// <summary>
        /// The model's bytes of obj; null when the model cannot write it.
        /// </summary>
        static byte[] TryToBytes(object obj)
        {
            try
            {
                return ToBytes(obj);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        static void PackText(IDataObject obj, object data)
        {
            obj._DataString = SerializationUtils.SerializeCompress64(data);
            obj._DataType = TextDataMark + data.GetType().FullName;
        }

        static byte[] ToBytes(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Model.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        static Type FindType(string name)
        {
            Type t = Type.GetType(name);
            if (t != null)
                return t;
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = a.GetType(name);
                if (t != null)
                    return t;
            }
            return null;
        }

        static string ToText(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        static byte[] FromText(string txt)
        {
            string b64 = txt.Replace('-', '+').Replace('_', '/');
            switch (b64.Length % 4)
            {
                case 2: b64 += "=="; break;
                case 3: b64 += "="; break;
            }
            return Convert.FromBase64String(b64);
        }
    }
}
