/*
 * General outcome object for a call: a success flag, a message, a name, an id and an untyped
 * payload. TypedResult<T> adds a typed ExtraData reached through the virtual
 * GetExtraData/SetExtraData pair, and the empty subclasses fix T to specific payload types.
 * ResultSet collects results in the order they are added.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    [Serializable]
    public class Result : IDataObject
    {
        public string Name { get; set; }
        public bool Ok { get; set; }
        public object Data { get; set; }

        public string Msg { get; set; }
        public int Id { get; set; }

        public string _DataString { get; set; }
        public string _DataType { get; set; }

        /// <summary>
        /// Name becomes "OnError" only for a non-empty message with ok false; Result("done", true)
        /// leaves Name null.
        /// </summary>
        public Result(string s, bool ok = false)
        {

            Ok = ok;

            if (!string.IsNullOrEmpty(s) && !ok)
                Name = "OnError";

            Msg = s;
        }

        public virtual object GetExtraData()
        {
            return null;
        }

        public virtual void SetExtraData( object obj)
        {

        }

        public Result()
        {
            Msg = "";
        }
    }

    // Typed version of the result.
    public class TypedResult<T> : Result
    {
        public T ExtraData { get; set; }

        /// <summary>
        /// A null argument resets ExtraData to default(T). A value of the wrong type makes the cast
        /// throw; the exception is traced and ExtraData keeps its previous value, so
        /// StringResult.SetExtraData(5) leaves it unchanged.
        /// </summary>
        public override void SetExtraData(object obj)
        {
            if (obj == null)
            {
                ExtraData = default(T);
            }
            else
            {
                try
                {
                    ExtraData = (T)obj;
                }
                catch (Exception ex)
                {
                    LocalTrace.TraceException(ex, "TypedResult.SetExtraData");
                }
            }
        }

        public override object GetExtraData()
        {
            return ExtraData;
        }
    }



    public class StringResult : TypedResult<string>
    {

    }

    public class StubWorldObjectResult : TypedResult<Domain.Rpg.StubWorldObject>
    {

    }

    public class MoveToZoneResult : TypedResult<Domain.Rpg.MoveToZoneData>
    {

    }

    public class GenrpgGameDataResult : TypedResult<Domain.Genrpg.GenrpgGameData>
    {

    }

    public class GenrpgCharacterResult : TypedResult<Domain.Genrpg.GenrpgCharacter>
    {

    }


    public class PelnevikGameDataResult : TypedResult<Domain.Pelnevik.PelnevikGameData>
    {

    }

    public class PelnevikMoveToZoneResult : TypedResult<Domain.Pelnevik.PelnevikMoveToZoneData>
    {

    }

    public class PelnevikCharacterResult : TypedResult<Domain.Pelnevik.PelnevikCharacter>
    {

    }

    public class WorldFullDataResult : TypedResult<Domain.Rpg.WorldFullData>
    {

    }


    [Serializable]
    public class ResultSet
    {
        public IList<Result> Results { get; set; }

        public ResultSet()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Null results are ignored, and a null list is recreated before the add.
        /// </summary>
        public void AddResult(Result res)
        {
            if (res == null)
                return;

            if (Results == null)
                Results = new List<Result>();

            Results.Add(res);

        }
    }
}
