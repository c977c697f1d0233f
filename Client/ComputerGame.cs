using System.Collections.Generic;
using System.Linq;
using Domain;
using Domain.Combinat;
using Services;
using Services.Combinat;

namespace Client
{
    /// <summary>
    /// Stands in for the Combinat screens of a game that runs on the client, such as one against
    /// the computer: the new-game screen's button ("OnClickNewGame button=ComputerButton1
    /// matchdata=1") and, on the client's current game when it is neither Async nor RealTime, the
    /// game screen's moves (PlacePiece, MovePiece, SplitPiece, DeletePiece, PassMove), run on the
    /// client's services as the screens run them.
    /// </summary>
    public static class ComputerGame
    {
        static readonly string[] Moves = { "PlacePiece", "MovePiece", "SplitPiece", "DeletePiece", "PassMove" };

        /// <summary>
        /// True for a line that the screens handle on the client.
        /// </summary>
        public static bool Handles(GameState gs, Command comm)
        {
            BaseGame game = gs.game as CombinatGame;
            return comm.Name == "OnClickNewGame" || (game != null && Moves.Contains(comm.Name) && comm.GetVar("gameid") == game.Id
                && game.GameType != GameRequestType.Async && game.GameType != GameRequestType.RealTime);
        }

        /// <summary>
        /// Runs the line as the screen does and gives its result, named after the line.
        /// </summary>
        public static Result Run(GameState gs, Command comm)
        {
            BaseGame game = gs.game;
            Result res;
            if (comm.Name == "OnClickNewGame")
            {
                gs.fact.GetInstance<NewGameService>().OnClickNewGame(gs, comm.GetVar("button"), comm.GetVar("matchdata"));
                res = new Result() { Ok = gs.game != null && gs.game != game, Data = gs.game };
            }
            else if (comm.Name == "PassMove")
                res = new Result() { Ok = gs.fact.GetInstance<IGameUIHandler>().PassMove(gs, game) };
            else
            {
                // as CombinatUIHandler.HandleDragDrop does on a drop
                CombinatService cs = gs.fact.GetInstance<CombinatService>();
                res = comm.Name == "PlacePiece" ? cs.PlacePieceComm(gs, comm) : comm.Name == "MovePiece" ? cs.MovePieceComm(gs, comm)
                    : comm.Name == "SplitPiece" ? cs.SplitPieceComm(gs, comm) : cs.DeletePieceComm(gs, comm);
                gs.fact.GetInstance<IGameUIHandler>().SendResultsToServer(gs, game, comm, res);
            }
            res.Name = comm.Name;
            return res;
        }

        /// <summary>
        /// The game as the game screen shows it: turn, team to move and moves left, each team
        /// (with the pieces it has to place), the pieces on the board and, once it is over, the winner.
        /// </summary>
        public static string Describe(BaseGame game)
        {
            if (game == null)
                return "  game: none";
            string txt = "  game " + game.Id + " (" + game.GameType + "): turn " + game.CurrentTurn + ", team " + game.CurrentTeam
                + " to move, " + game.MovesRemaining + " moves left";
            foreach (BaseTeam t in game.Teams)
            {
                CombinatTeam ct = t as CombinatTeam;
                txt += "\n  team " + t.Id + " " + t.Name + (t.AIPlayer ? " (computer)" : "") + ": to place "
                    + (ct == null || ct.NextPieces == null ? "" : string.Join(" ", ct.NextPieces.Where(p => p != null).Select(p => p.Id + " level " + p.Level)));
            }
            txt += "\n  pieces: " + string.Join("; ", game.CurrentPieces.Select(p => p.Id + " at " + p.X + "," + p.Y + " team " + p.TeamId + " level " + p.Level));
            if (game.GameIsOver)
                txt += "\n  game over, winner: " + game.Winner;
            return txt;
        }
    }
}
