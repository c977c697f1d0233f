using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Domain;
using Services;
using Xunit;

namespace Tests
{
    public class ServicesTests
    {
        [Fact]
        public void SetupGameRegistersTheCommandsAndRefusesUnknownOnes()
        {
            string folder = Path.Combine(Path.GetTempPath(), "svc" + Guid.NewGuid().ToString("N"));
            try
            {
                GameSettings settings = new GameSettings();
                settings.Add(LocalRepositoryFactory.DataFolderSetting, folder);
                GameState gs = new GameState() { fact = new ObjectFactory(), settings = settings, rs = new ResultSet() };
                gs.repoFact = new LocalRepositoryFactory(settings);
                new SetupService().SetupGame(gs.fact, gs.repoFact, settings, "", "Dev");

                CommandService cs = gs.fact.GetInstance<CommandService>();
                Command ping = new Command() { Name = "Ping" };
                Command unknown = new Command() { Name = "NoSuchCommand" };
                cs.ProcessCommands(gs, new List<Command>() { ping, unknown, new Command() { Name = "Ping" } });

                // Ping runs, the unknown name fails, and processing stops at that failure.
                Assert.Equal(2, gs.rs.Results.Count);
                Assert.True(gs.rs.Results[0].Ok);
                Assert.False(gs.rs.Results[1].Ok);
                Assert.Equal("Command not listed", gs.rs.Results[1].Data);
                Assert.Equal("Dev", settings.Find("Env"));
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
