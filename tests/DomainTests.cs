/*
 * Tests the domain helpers directly, without a running server. The seeded random generator must
 * repeat its sequence for an equal seed and stay within range. DomainSerializer.MakeCopy must
 * deep-copy users, lists and arrays. LocalRepositoryFactory must keep users in a folder so that a
 * second factory on the same folder reads, finds and deletes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Domain;
using Xunit;

// The command table of CommandService is shared by every setup in the process, so test classes
// run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class DomainTests
    {
        [Fact]
        public void MyRandomGivesTheSameSequenceForTheSameSeed()
        {
            // a and b share a seed and must agree on every draw, while c's seed differs by only
            // one.
            MyRandom a = new MyRandom(1234);
            MyRandom b = new MyRandom(1234);
            MyRandom c = new MyRandom(1235);
            List<int> seqA = new List<int>(), seqB = new List<int>(), seqC = new List<int>();
            for (int i = 0; i < 400; i++)
            {
                seqA.Add(a.Next(1000));
                seqB.Add(b.Next(1000));
                seqC.Add(c.Next(1000));
            }
            Assert.Equal(seqA, seqB);
            // With 400 draws each from 1000 values, two seeds matching on every draw is
            // practically impossible, so this inequality is a stable check.
            Assert.NotEqual(seqA, seqC);
            Assert.All(seqA, v => Assert.InRange(v, 0, 999));
            // An empty range is expected to give 0 rather than throw, and this draw also advances
            // a's sequence.
            Assert.Equal(0, a.Next(0));
            // The upper bound is exclusive, so Next(5, 8) may only give 5, 6 or 7.
            Assert.InRange(a.Next(5, 8), 5, 7);
        }

        [Fact]
        public void MakeCopyOfAUserKeepsItsListsAndSkipsEmptyValues()
        {
            User u = new User() { Id = "u1", Name = "Ann", Tokens = 7, CreatedOn = new DateTime(2020, 1, 2, 3, 4, 5) };
            u.Achievements = new List<CompletedAchievement>() { new CompletedAchievement() { Id = 3 }, new CompletedAchievement() { Id = 9 } };
            u.Chars = new CharacterList();
            u.Chars.CurrId = "c1";

            // MakeCopy returns an object, so the cast is needed to read the User's fields.
            User copy = (User)DomainSerializer.MakeCopy(u);

            Assert.NotSame(u, copy);
            Assert.Equal("Ann", copy.Name);
            Assert.Equal(7, copy.Tokens);
            Assert.Equal(u.CreatedOn, copy.CreatedOn);
            Assert.Equal(new[] { 3, 9 }, new[] { copy.Achievements[0].Id, copy.Achievements[1].Id });
            // Equal ids in a different list instance show that the list itself was copied, not
            // shared with the source.
            Assert.NotSame(u.Achievements, copy.Achievements);
            Assert.Equal("c1", copy.GetCurrCharId());
            // Email was never set, and the copy leaves it null rather than filling it with an
            // empty string.
            Assert.Null(copy.Email);
        }

        [Fact]
        public void MakeCopyKeepsEmptyStringsAndEnumValuesInListsAndArrays()
        {
            // A null element in a list is expected to come back as an empty string, so the copy
            // holds two empty strings where the source had null and "".
            Assert.Equal(new List<string>() { "a", "", "", "b" }, DomainSerializer.MakeCopy(new List<string>() { "a", null, "", "b" }));
            Assert.Equal(new[] { "a", "", "b" }, DomainSerializer.MakeCopy(new[] { "a", "", "b" }));
            // A top-level empty string copies to an empty string, not to null.
            Assert.Equal("", DomainSerializer.MakeCopy(""));
            // Enum values must keep their order and value in lists as well as arrays.
            Assert.Equal(new List<Domain.Rpg.CurrReasonIdEnum>() { Domain.Rpg.CurrReasonIdEnum.ItemSold, Domain.Rpg.CurrReasonIdEnum.Item },
                DomainSerializer.MakeCopy(new List<Domain.Rpg.CurrReasonIdEnum>() { Domain.Rpg.CurrReasonIdEnum.ItemSold, Domain.Rpg.CurrReasonIdEnum.Item }));
            Assert.Equal(new[] { Domain.Rpg.CurrReasonIdEnum.ItemSold }, DomainSerializer.MakeCopy(new[] { Domain.Rpg.CurrReasonIdEnum.ItemSold }));
        }

        [Fact]
        public void LocalRepositorySavesLoadsAndDeletesThroughAFolder()
        {
            // A fresh Guid in "N" form (hex digits, no dashes) gives each run its own folder, so
            // leftovers from another run can't be loaded.
            string folder = Path.Combine(Path.GetTempPath(), "repo" + Guid.NewGuid().ToString("N"));
            GameSettings settings = new GameSettings();
            // The factory takes its folder from this setting, so both factories below read and
            // write the same place.
            settings.Add(LocalRepositoryFactory.DataFolderSetting, folder);
            try
            {
                IRepository<User> repo = new LocalRepositoryFactory(settings).Find<User>();
                Assert.True(repo.Save(new User() { Id = "u2", Email = "a@b.c", Password = "pw" }));

                // A second factory on the same folder sees what the first wrote.
                IRepository<User> other = new LocalRepositoryFactory(settings).Find<User>();
                User loaded = other.Load("u2");
                Assert.Equal("a@b.c", loaded.Email);
                Assert.Single(other.LoadAll());
                // An unknown id gives null rather than an exception.
                Assert.Null(other.Load("nobody"));

                Assert.True(other.Delete(loaded));
                // The delete went through the second factory, so repo seeing nothing shows it
                // reads the folder again rather than keeping its own copy.
                Assert.Null(repo.Load("u2"));
                Assert.Empty(repo.LoadAll());
            }
            finally
            {
                // Runs even when an assertion fails and removes the folder with its files.
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
