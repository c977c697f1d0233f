using System;
using Domain;

namespace Common
{
    /// <summary>
    /// Guard checks at the start of commands and services, and the results they return when the
    /// game state or the command is unusable.
    /// </summary>
    public class Params
    {
        /// <summary>
        /// True when the game state lacks what services work on: the user, the game data, the
        /// object factory or the repository factory.
        /// </summary>
        public static bool GSBad(GameState gs)
        {
            return gs == null || gs.user == null || gs.data == null || gs.fact == null || gs.repoFact == null;
        }

        public static bool Bad(GameState gs, Command comm)
        {
            return GSBad(gs) || comm == null;
        }

        public static Result GSFailure(GameState gs)
        {
            return new Result("Bad game state", false);
        }

        public static Result Failure(GameState gs, Command comm)
        {
            if (GSBad(gs))
                return GSFailure(gs);
            return new Result("Bad command", false);
        }
    }
}
