using System;
using System.Collections.Generic;

namespace Domain
{
    /// <summary>
    /// A request to play a game, sent by SenderId to the other players in Players.
    /// </summary>
    [Serializable]
    public class GameRequest
    {
        public string Id { get; set; }
        public string SenderId { get; set; }
        public string GameName { get; set; }
        public GameRequestType RequestType { get; set; }
        public GameRequestStates RequestState { get; set; }
        public DateTime SendTime { get; set; }
        public IList<GameRequestPlayer> Players { get; set; }

        public GameRequest()
        {
            Players = new List<GameRequestPlayer>();
        }

        public void AddPlayer(string id, string name, string data)
        {
            if (Players == null) Players = new List<GameRequestPlayer>();
            Players.Add(new GameRequestPlayer() { Id = id, Name = name, Data = data });
        }

        /// <summary>
        /// Returns null when the index is outside the player list.
        /// </summary>
        public GameRequestPlayer GetPlayerAtIndex(int index)
        {
            if (Players == null || index < 0 || index >= Players.Count)
                return null;

            return Players[index];
        }

        /// <summary>
        /// Returns the first player with this id, or null.
        /// </summary>
        public GameRequestPlayer FindPlayer(string id)
        {
            if (Players == null || string.IsNullOrEmpty(id))
                return null;

            foreach (GameRequestPlayer player in Players)
            {
                if (player != null && player.Id == id)
                    return player;
            }
            return null;
        }
    }
}
