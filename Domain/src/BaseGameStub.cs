/*
 * Serializable summary of a game's turn, team, move and end state, with a team list and helpers
 * that read teams.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain
{
    [Serializable]
    public class BaseGameStub
    {
        public string Id { get; set; }
        public int CurrentTurn { get; set; }
        public int CurrentTeam { get; set; }
        public int MovesRemaining { get; set; }
        public int MovesTaken { get; set; }
        public string Winner { get; set; }
        public bool GameIsOver { get; set; }
        public GameRequestType GameType { get; set; }
        public IList<BaseTeam> Teams { get; set; }

        public BaseGameStub()
        {
            Teams = new List<BaseTeam>();
        }

        public BaseTeam GetTeamById(int tid)
        {
            // Teams are matched by their Id value, not by their position in the list. The first
            // match wins, and an absent team gives null.
            if (Teams == null) return null;
            for (int i = 0; i < Teams.Count; i++) {
                if (Teams[i].Id == tid) return Teams[i];
            }
            return null;
        }

        public string GetTeamUserId(int index)
        {
            // This helper uses the list position instead. A null list or an out-of-range index
            // returns "" rather than null.
            if (Teams == null || index < 0 || index >= Teams.Count) return "";
            return Teams[index].UserId;
        }
    }
}
