using System;
using System.Collections.Generic;
using Domain.ClientServer;
using Domain.Pelnevik;
using Domain.Rpg;

namespace Domain
{
    /// <summary>
    /// Everything one player's session works on: the services, the settings, the loaded user,
    /// character and game data, and the results gathered for the reply. Every service method
    /// takes it.
    /// </summary>
    public class GameState
    {
        /// <summary>
        /// The client's own game state, set by the program that hosts the client.
        /// </summary>
        public static GameState GS { get; set; }

        public IObjectFactory fact { get; set; }
        public IRepositoryFactory repoFact { get; set; }
        public IGameSettings settings { get; set; }
        public ResultSet rs { get; set; }

        public string playerId { get; set; }
        public bool needSave { get; set; }
        public bool IsServer { get; set; }
        public MyRandom rand { get; set; }

        public User user { get; set; }
        public Character ch { get; set; }
        public Character prevCh { get; set; }
        public GameData data { get; set; }
        public BaseGame game { get; set; }

        public Map map { get; set; }
        public Map prevMap { get; set; }
        public IList<Map> mapList { get; set; }

        public FriendList friends { get; set; }
        public AppRequestList appRequests { get; set; }
        public GiftList gifts { get; set; }

        // Rpg
        public ICommandResultRoom room { get; set; }
        public World world { get; set; }
        public Zone zone { get; set; }
        public ZoneGenData zd { get; set; }
        public ZoneList zoneList { get; set; }
        public CompletedQuestList quests { get; set; }

        // Pelnevik
        public IList<Animal> animals { get; set; }
        public IList<AnimalFull> fullAnimals { get; set; }
        public IList<Animal> visitingAnimals { get; set; }

        /// <summary>
        /// Receives the events sent through Dispatch, Log and Message.
        /// </summary>
        public Dispatcher dispatcher { get; set; }

        public GameState()
        {
            rand = new MyRandom();
            dispatcher = new Dispatcher();
            rs = new ResultSet();
        }

        /// <summary>
        /// Sends an event to the handlers registered for its name and returns the first non-null
        /// answer.
        /// </summary>
        public IEventData Dispatch(string eventName, IEventData data = null)
        {
            if (dispatcher == null)
                return null;

            return dispatcher.Dispatch(this, eventName, data);
        }

        /// <summary>
        /// Sends txt as a "Log" event, stored under the key "Log".
        /// </summary>
        public void Log(string txt)
        {
            Dispatch(GameEvents.Log, new EventData(GameEvents.Log, txt));
        }

        /// <summary>
        /// Sends txt, a message to show the player, as a "Message" event stored under the key
        /// "Message".
        /// </summary>
        public void Message(string txt)
        {
            Dispatch(GameEvents.Message, new EventData(GameEvents.Message, txt));
        }
    }
}
