/*
 * Keeps a character's scores in gs.ch.Scores, looked up by score type id. UpdateScoreComm reads
 * scoretypeid and amount from a command and passes them to UpdateScore. UpdateScore raises the
 * score according to the type's rules and queues a result when the value changed. SetScore
 * replaces an entry outright, and GetScore reads one, returning 0 when none exists.
 */
using System;
using Domain;
using System.Collections.Generic;
using Common;

namespace Services
{
	// for player scores
	public class ScoreService : IScoreService
	{
		public Result UpdateScoreComm(GameState gs, Command comm)
		{
			if (Params.Bad(gs, comm))
            {
                return Params.Failure(gs, comm);
            }
			
			var scoreTypeId = comm.GetInt("scoretypeid");
			var amount = comm.GetInt("amount");
			return UpdateScore(gs, scoreTypeId, amount);
		}
		
		// operate on gs 
		public virtual Result UpdateScore(GameState gs, int scoreTypeId, Int64 amount)
		{
			if (gs == null || gs.user == null || gs.ch == null 
            || gs.data == null)
			{
				return new Result("Bad game state", false);
			}
			
			// Zero and negative amounts are refused, so this path can only raise a score.
			if (scoreTypeId < 1 || amount < 1)
			{
				return new Result("Bad input scoreId or amount", false);
			}
			
			if (gs.ch.Scores == null)
				gs.ch.Scores = new List<CharacterScore> ();
		
 
            var scoreType = gs.data.Get<ScoreType>(scoreTypeId);
            if (scoreType == null)
            {
                return new Result("No score type exists with id " + scoreTypeId, false);
            }

			CharacterScore cs = null;
			foreach (var chSc in gs.ch.Scores)
			{
				if (chSc.ScoreTypeId == scoreTypeId)
				{
					cs = chSc;
					break;
				}
			}
			if (cs == null)
			{
				cs = new CharacterScore();
				cs.ScoreTypeId = scoreTypeId;
				cs.Score = 0;
				gs.ch.Scores.Add(cs);
			}
			
            bool store = false;
            // Cumulative types add, so 10 plus an amount of 5 gives 15. Other types keep the
            // highest value: with a score of 10, an amount of 7 leaves 10 and queues nothing,
            // while 12 sets 12.
            if (scoreType.IsCumulative)
            {
                cs.Score += amount;
                store = true;
            }
            else
            {
                // non cumulative
                if (amount > cs.Score)
                {
                    cs.Score = amount;
                    store = true;
                }
            }

			var ret = new Result();
			ret.Ok = true;
			ret.Name = "UpdateScore";
			ret.Data = cs;
			
			// Only a changed score is added to gs.rs.Results; ret is returned either way.
			if (store)
			{
				gs.rs.Results.Add(ret);
            }

            // Achievements are updated only on a client that is not logged in, and this runs even
            // when the score did not change.
            if (!gs.IsServer)
            {
                // hacky check
                var cLog = gs.fact.GetInstance<ClientLoginService>();
                if (!cLog.AreLoggedIn(gs))
                {
                    var ach = gs.fact.GetInstance<IAchievementService>();
                    ach.UpdateAchievementsOnSetScore(gs, cs.ScoreTypeId);
                }
            }
			
			return ret;
		}
		
		/// <summary>
		/// Removes the first entry with cs's type id and appends cs itself, moving it to the end of
		/// the list. No checks are made on the amount or the type.
		/// </summary>
		public virtual bool SetScore(GameState gs, CharacterScore cs)
		{
			if (gs == null || gs.ch == null || cs == null)
				return false;
			
			if (gs.ch.Scores == null)
				gs.ch.Scores = new List<CharacterScore>();
			
			for (var i = 0; i < gs.ch.Scores.Count; i++)
			{
				if (gs.ch.Scores[i].ScoreTypeId == cs.ScoreTypeId)
				{
					gs.ch.Scores.Remove(gs.ch.Scores[i]);
					break;
				}
			}
			
			gs.ch.Scores.Add(cs);
			
			return true;
		}
		
		/// <summary>
		/// Returns the first matching entry's score, or 0 when state, the list or the entry is
		/// missing.
		/// </summary>
		public Int64 GetScore(GameState gs, int scoreTypeId)
		{
			if (gs == null || gs.ch == null)
				return 0;
			
			if (gs.ch.Scores == null)
				return 0;
			
			for (var i = 0; i < gs.ch.Scores.Count; i++)
			{
				if (gs.ch.Scores[i].ScoreTypeId == scoreTypeId)
				{
					return gs.ch.Scores[i].Score;
				}
			}
			
			return 0;
		}
	}
}
