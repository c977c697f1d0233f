/*
 * Round-trips commands, results and domain objects through the shared binary model and the text
 * serializer, and checks that what comes back matches what went in. ToBytes and FromBytes wrap the
 * static model around in-memory streams, so the binary tests can ask for a chosen target type. The
 * other tests go through CommandResultSerializer's paired write and read methods for web and
 * realtime traffic. Each test builds its own inputs, and the model instance is the only state the
 * tests share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Domain;
using Domain.Rpg;
using Xunit;

namespace Tests
{
    public class ProtoModelTests
    {
        /// <summary>
        /// One model instance serves every test; the tests only call Serialize, Deserialize and
        /// DeepClone on it and never reconfigure it.
        /// </summary>
        static readonly ProtoModelClass Model = new ProtoModelClass();

        static byte[] ToBytes(object obj)
        {
            MemoryStream ms = new MemoryStream();
            // ToArray copies only the bytes written, not the stream's whole buffer, so no trailing
            // zeros reach FromBytes.
            Model.Serialize(ms, obj);
            return ms.ToArray();
        }

        static object FromBytes(byte[] bytes, Type type)
        {
            // The caller picks the target type, which lets a test read bytes written for a subtype
            // back through its base type.
            return Model.Deserialize(new MemoryStream(bytes), null, type);
        }

        [Fact]
        public void CommandsWithVarsRoundTripAsUrlSafeTextWithoutNewlines()
        {
            Command login = new Command() { Name = "CurrentUserInfoSent" };
            // The session id holds +, /, =, &, ? and a newline, all characters that would need
            // escaping in a URL or would break a line-based format.
            login.SetVar("sessionid", "s+/=&?\n1");
            // A null value stays null on the caller's command but reads back as an empty string,
            // as asserted below.
            login.SetVar("version", null);
            Command move = new Command() { Name = "MovePiece" };
            move.SetVar("x", "3");
            move.SetVar("y", "-4");
            move.Data = new MyPoint(3, 4);
            CommandResultSerializer ser = new CommandResultSerializer();

            string txt = ser.SerializeCommandsForWebServer(new List<Command>() { login, move });
            IList<Command> back = ser.DeserializeCommandsFromWebClient(txt);

            Assert.NotEmpty(txt);
            // Only ASCII letters, digits, '-' and '_' may appear, which is why EscapeDataString
            // leaves the text unchanged in the next assert.
            Assert.True(txt.All(c => char.IsAsciiLetterOrDigit(c) || c == '-' || c == '_'), txt);
            Assert.Equal(txt, Uri.EscapeDataString(txt));
            Assert.Equal(new[] { "CurrentUserInfoSent", "MovePiece" }, back.Select(c => c.Name));
            Assert.Equal("s+/=&?\n1", back[0].GetVar("sessionid"));
            Assert.Equal("", back[0].GetVar("version"));
            // Keys keep the order in which the vars were set.
            Assert.Equal(new[] { "x", "y" }, back[1].Keys);
            Assert.Equal(-4, back[1].GetInt("y"));
            MyPoint loc = Assert.IsType<MyPoint>(back[1].Data);
            Assert.Equal((3, 4), (loc.X, loc.Y));
            // _DataType is null after reading even though Data came back typed.
            Assert.Null(back[1]._DataType);
            // the caller's commands are left as they were
            Assert.Null(login.Vals[1]);
            // Serializing must not swap Data for its string form on the caller's object: Data
            // stays a MyPoint and _DataString stays null.
            Assert.IsType<MyPoint>(move.Data);
            Assert.Null(move._DataString);
        }

        [Fact]
        public void ResultsCarryingDomainObjectsRoundTrip()
        {
            User user = new User() { Id = "u1", Name = "Ann", Tokens = 7, CreatedOn = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc) };
            RpgCharacter ch = new RpgCharacter() { Id = "c1", UserId = "u1", Name = "Hero", Level = 5, ZoneId = 12, MoveSpeed = 2.5f, ZoneEntrance = "north" };
            // StringResult goes into a list of Result, so this checks that the subtype and its
            // ExtraData survive as an element typed by its base.
            StringResult sr = new StringResult() { Name = "OnShowMessage", Ok = true, ExtraData = "hello", Id = 3 };
            // The last entry uses the message-only constructor, which the asserts show yields an
            // OnError result with Ok false and the text as Msg.
            List<Result> results = new List<Result>()
            {
                new Result() { Name = "LoadFullUser", Ok = true, Data = user, Msg = "m" },
                new Result() { Name = "LoadCharData", Ok = true, Data = ch },
                sr,
                new Result("Not allowed"),
            };
            CommandResultSerializer ser = new CommandResultSerializer();

            string txt = ser.SerializeResultsForRealtimeClient(results);
            IList<Result> back = ser.DeserializeResultsFromRealtimeServer(txt);

            Assert.DoesNotContain('\n', txt);
            Assert.Equal(4, back.Count);
            User u = Assert.IsType<User>(back[0].Data);
            Assert.Equal(("u1", "Ann", 7, user.CreatedOn), (u.Id, u.Name, u.Tokens, u.CreatedOn));
            Assert.Equal(("LoadFullUser", true, "m"), (back[0].Name, back[0].Ok, back[0].Msg));
            RpgCharacter c = Assert.IsType<RpgCharacter>(back[1].Data);
            Assert.Equal(("c1", "u1", "Hero", 5, 12, 2.5f, "north"), (c.Id, c.UserId, c.Name, c.Level, c.ZoneId, c.MoveSpeed, c.ZoneEntrance));
            StringResult s = Assert.IsType<StringResult>(back[2]);
            Assert.Equal(("OnShowMessage", true, "hello", 3), (s.Name, s.Ok, s.ExtraData, s.Id));
            Assert.Equal(("OnError", false, "Not allowed"), (back[3].Name, back[3].Ok, back[3].Msg));
            // Serializing leaves the original Data reference on the caller's result.
            Assert.Same(user, results[0].Data);

            // The web pair gets the same list and is checked only on the character's name.
            IList<Result> web = ser.DeserializeResultsFromWebServer(ser.SerializeResultsForWebClient(results));
            Assert.Equal("Hero", ((RpgCharacter)web[1].Data).Name);
            // Text that isn't serializer output, such as an HTML error page, reads as null rather
            // than throwing.
            Assert.Null(ser.DeserializeResultsFromWebServer("<html>error</html>"));
        }

        [Fact]
        public void ASubtypeWrittenUnderItsBaseTypesKeyReadsBackAsTheSubtype()
        {
            RpgCharacter ch = new RpgCharacter() { Id = "c2", Name = "Mage", WorldId = 4 };
            StringResult sr = new StringResult() { Name = "Say", ExtraData = "hi" };

            Character asCharacter = (Character)FromBytes(ToBytes(ch), typeof(Character));
            Result asResult = (Result)FromBytes(ToBytes(sr), typeof(Result));
            // DeepClone writes and reads in one call; the clone comes back as RpgUser even when
            // held as User.
            User asUser = (User)Model.DeepClone(new Domain.Rpg.RpgUser() { Id = "u9" });

            RpgCharacter c = Assert.IsType<RpgCharacter>(asCharacter);
            Assert.Equal(("c2", "Mage", 4), (c.Id, c.Name, c.WorldId));
            Assert.Equal("hi", Assert.IsType<StringResult>(asResult).ExtraData);
            Assert.Equal("u9", Assert.IsType<Domain.Rpg.RpgUser>(asUser).Id);
        }

        [Fact]
        public void AnUnknownFieldIsSkippedOnRead()
        {
            Command comm = new Command() { Name = "Ping" };
            comm.SetVar("a", "1");
            byte[] bytes = ToBytes(comm);
            // field 900, length-delimited, 3 bytes; then field 901 as a varint
            byte[] extra = { 0xA2, 0x38, 3, 1, 2, 3, 0xA8, 0x38, 0x96, 0x01 };

            // The unknown fields are tried both after and before the known ones; either way they
            // are skipped and the known fields still read.
            Command back = (Command)FromBytes(bytes.Concat(extra).ToArray(), typeof(Command));
            Command front = (Command)FromBytes(extra.Concat(bytes).ToArray(), typeof(Command));

            Assert.Equal(("Ping", "1"), (back.Name, back.GetVar("a")));
            Assert.Equal(("Ping", "1"), (front.Name, front.GetVar("a")));
        }
    }
}
