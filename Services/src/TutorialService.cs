/*
 * Tracks a character's progress through tutorials kept in gs.ch.Tutorials, reading tutorial
 * definitions and steps from gs.data. StartTutorial adds or resets an entry at step 1, grants
 * start rewards, then calls StartCurrentTutorialStep. FinishCurrentTutorialStep moves along each
 * step's NextId and calls FinishTutorial when there is no next step; FinishTutorial marks the
 * entry completed, grants finish rewards and logs the action. The current tutorial is the first
 * uncompleted entry in the character's list, and the queries about commands, buttons and piece
 * moves filter that tutorial's current-step actions. Display operations are abstract, so
 * subclasses decide what showing arrows and messages means.
 */
using System;
using System.Collections.Generic;
using Domain;
using Common;

namespace Services
{
	public abstract class TutorialService : ITutorialService
	{
		/// <summary>
		/// FinishCurrentTutorialStep calls HideMessage and HideAllArrows before it checks gs, so
		/// implementations can receive a game state that fails that check.
		/// </summary>
		public abstract void ShowArrow(GameState gs, string dir, float x, float y);
		public abstract void HideAllArrows(GameState gs);
		public abstract void ShowMessage(GameState gs, string msg, float x, float y);
		public abstract void HideMessage(GameState gs);
		public abstract void StartDelay(GameState gs, float delaySeconds);

		
		// *** Lookup
		
		public Tutorial GetTutorialById(GameState gs, int tid)
		{
			// Returns null instead of throwing when there is no game state or data store.
			if (gs == null || gs.data == null)
				return null;
			
			return gs.data.Get<Tutorial>(tid);
		}
		
		// Returns the character tutorial for the given id, if the character has started it.
		public CharacterTutorial GetCharacterTutorial(GameState gs, int tid)
		{
			if (gs == null || gs.ch == null)
				return null;
			
			if (gs.ch.Tutorials == null)
				return null;
			
			// Linear scan that returns the first entry whose id matches.
			for (int i=0; i<gs.ch.Tutorials.Count; i++)
			{
				if (gs.ch.Tutorials[i].TutorialId == tid)
					return gs.ch.Tutorials[i];
			}
			
			return null;
		}
		
		public CharacterTutorial GetCurrentTutorial(GameState gs)
		{
			if (gs == null || gs.ch == null)
				return null;
			
			if (gs.ch.Tutorials == null)
				return null;
			
			// Completed entries stay in the list, so the first uncompleted one in list order is
			// treated as current; StartTutorial refuses to start a different tutorial while one is
			// uncompleted.
			for (int i=0; i<gs.ch.Tutorials.Count; i++)
			{
				if (gs.ch.Tutorials[i].Completed == false)
					return gs.ch.Tutorials[i];
			}
			
			return null;
		}
		
		/// <summary>
		/// A tutorial that was never started has no entry, so it counts as not completed.
		/// </summary>
		public bool HaveCompletedTutorial(GameState gs, int tid)
		{
			CharacterTutorial ct = GetCharacterTutorial(gs, tid);
			if (ct != null && ct.Completed)
				return true;
			
			return false;
		}
		
		/// <summary>
		/// True when the current step of the current tutorial has at least one Command action.
		/// </summary>
		public bool HaveTutorialCommand(GameState gs)
		{
			if (gs == null)
				return false;
			
			CharacterTutorial ct = GetCurrentTutorial(gs);
			if (ct == null)
				return false;
			
			TutorialStep step = GetCurrentStep(gs, ct);
			if (step == null || step.Actions == null)
				return false;
			
			// GetCurrentActions repeats the tutorial and step lookup itself; the checks above only
			// give an early false when there is no step or no action list.
			IList<TutorialStepAction> actions = GetCurrentActions(gs, TutorialStepActionTypes.Command);
			if (actions != null && actions.Count > 0)
				return true;
			
			return false;
		}
		
		// Allows specific tutorials to prevent commands. For example,
		// during a tutorial you might need to click a needs panel item,
		// but that item may call a command (eg movePiece). We can prevent it here by overriding
		// this function.
		public virtual bool CanPerformTutorialCommand(GameState gs, Command comm)
		{
			return true;
		}

		/// <summary>
		/// Same pattern as HaveTutorialCommand, but for Button actions.
		/// </summary>
		public bool HaveTutorialButton(GameState gs)
		{
			if (gs == null)
				return false;
			
			CharacterTutorial ct = GetCurrentTutorial(gs);
			if (ct == null)
				return false;
			
			TutorialStep step = GetCurrentStep(gs, ct);
			if (step == null || step.Actions == null)
				return false;
			
			IList<TutorialStepAction> actions = GetCurrentActions(gs, TutorialStepActionTypes.Button);
			if (actions != null && actions.Count > 0)
				return true;
			
			return false;				
		}
		
		/// <summary>
		/// The base allows every button, and OnClickButton below does nothing; subclasses can
		/// override either.
		/// </summary>
		public virtual bool CanClickButton(GameState gs, string buttonName)
		{
			return true;
		}
		
		public virtual void OnClickButton(GameState gs, string buttonName)
		{
			
		}

		public TutorialStep GetCurrentStep(GameState gs, CharacterTutorial ct)
		{
			if (gs == null || gs.data == null || ct == null)
				return null;
			
			// Completed tutorials give no current step, even though their entry keeps its last
			// step id.
			if (ct.Completed)
				return null;
			
			Tutorial tut = gs.data.Get<Tutorial>(ct.TutorialId);
			if (tut == null)
				return null;
			
			TutorialStep step = tut.GetStep(ct.CurrentTutorialStepId);
			return step;
		}
		
		// *** Start/Finish
				
		public virtual Result StartTutorialComm(GameState gs, Command comm)
		{
			// Reads "tutorialname" from the command and stamps the result name for the command
			// path.
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);
			
			string name = comm.GetVar("tutorialname");
			Result res = StartTutorial(gs, name);
			if (res != null)
				res.Name = "StartTutorial";
			
			return res;
		}
		
		public virtual Result StartTutorial(GameState gs, string name, bool allowRestart = false)
		{
			if (Params.GSBad(gs))
			{
				return Params.GSFailure(gs);
			}
			
			// Tutorials are looked up by name here but by id in FinishTutorial.
			Tutorial tut = gs.data.GetTutorial(name);
			if (tut == null)
				return new Result("That tutorial doesn't exist", false){Ok=true};
			
			int tid = tut.Id;
			
			CharacterTutorial ct = GetCurrentTutorial(gs);
			// Starting the tutorial that is already in progress is allowed and resets it to step 1
			// below.
			if (ct != null && ct.TutorialId != tid)
			{
				return new Result("You're already doing a tutorial!", false){Ok=true};
			}
			
			CharacterTutorial currentTut = null;
			currentTut = GetCharacterTutorial(gs, tid);
			
			// With allowRestart true, a completed tutorial is reopened instead of refused.
			if (allowRestart == false && currentTut != null && currentTut.Completed)
				return new Result("You've already completed this tutorial", false){Ok=true};
			
			bool restartingIt = false;
			// Any existing entry reaching here, whether in progress or completed with
			// allowRestart, is reset to step 1, marked uncompleted and flagged as a restart.
			if (restartingIt == false && currentTut != null)
			{
				restartingIt = true;
				currentTut.CurrentTutorialStepId = 1;
				currentTut.Completed = false;
			}
			
			// First start: a new entry is appended at step 1; the check above ensures no other
			// uncompleted entry comes before it.
			if (currentTut == null)
			{
				currentTut = new CharacterTutorial();
				currentTut.TutorialId = tid;
				currentTut.CurrentTutorialStepId = 1;
				
				if (gs.ch.Tutorials == null)
					gs.ch.Tutorials = new List<CharacterTutorial>();
				
				gs.ch.Tutorials.Add(currentTut);
			}
			
			// Start rewards are granted on restarts too; the restart flag is passed on, but the
			// base OnStartTutorial does not use it.
			OnStartTutorial(gs, tut, restartingIt);					
			StartCurrentTutorialStep(gs);
			
			return new Result()
			{
				Name = "StartTutorial",
				Ok = true,
				Data = currentTut
			};
		}

		public virtual void OnStartTutorial(GameState gs, Tutorial tut, bool restartingTutorial = false)
		{
			// Rolls the tutorial's start spawn table and gives each result as a reward; nothing is
			// given when the roll returns null or an empty list.
			if (gs == null || gs.fact == null || tut == null)
				return;
			
			SpawnService slots = gs.fact.GetInstance<SpawnService>();
			IList<SpawnResult> rewards = slots.Roll(gs, tut.StartSpawnTableId, 0, 0);
			if (rewards != null && rewards.Count > 0)
			{
				EntityService es = gs.fact.GetInstance<EntityService>();
				foreach (SpawnResult r in rewards)
				{
					es.GiveReward(gs, r.EntityTypeId, r.EntityKey, r.Quantity, false);
				}
			}			

		}

		public virtual Result FinishTutorialComm(GameState gs, Command comm)
		{
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);
			
			// Finishing is keyed by "tutorialid", not by name as in starting.
			int tid = comm.GetInt("tutorialid");			
			Result res = FinishTutorial(gs, tid);
			if (res != null)
				res.Name = "FinishTutorial";
			
			return res;
		}
		
		public virtual Result FinishTutorial(GameState gs, int tid)
		{
			// Exceptions are recorded in gs.rs, and the method then returns null, which
			// FinishTutorialComm's null check lets through without a name.
			try
			{
				if (Params.GSBad(gs))
				{
					return Params.GSFailure(gs);
				}
				
				Tutorial tut = gs.data.Get<Tutorial>(tid);
				if (tut == null)
					return new Result("That tutorial doesn't exist", false);
				
				// Only the current tutorial can be finished, and it must match tid.
				CharacterTutorial ct = GetCurrentTutorial(gs);
				if (ct == null)
					return new Result("You aren't doing this tutorial!", false){Ok=true};
				
				if (ct.TutorialId != tid)
					return new Result("You aren't on this tutorial!", false){Ok=true};
				
				if (ct != null && ct.Completed)
					return new Result("You already completed this tutorial!", false){Ok=true};
				
				TutorialStep step = tut.GetStep(ct.CurrentTutorialStepId);
				if (step == null)
					return new Result("You aren't on a valid step.", false){Ok=true};
				
				// The base accepts any step, so a tutorial can be finished from whatever step it
				// is on unless a subclass restricts this.
				if (CanBeLastStep(step) == false)
					return new Result("This isn't the end of the tutorial.", false){Ok=true};
				
				// Completion is set before rewards and logging, so if OnFinishTutorial throws, the
				// entry stays completed and the catch records the error.
				ct.Completed = true;
				
				OnFinishTutorial(gs, tut);
				
				ILogService logs = gs.fact.GetInstance<ILogService>();
				logs.AddPlayerActionLog(gs, "Tutorial", tid.ToString(), false, false);

				return new Result()
				{
					Ok = true,				
					Data = ct
				};
			}
			catch (Exception e)
			{
				gs.rs.AddResult(new Result("exception in FinishTutorial: " + e.Message + "\n" + e.StackTrace,false));
			}
			
			return null;
		}
		
		// Used to prevent the end-user from canceling the last two tutorial screens.
		// This way we can both have a "completed" screen (and return to town button)
		// while also being able to generate something like a new store session.
		public virtual bool CanBeLastStep(TutorialStep step)
		{
			return true;
		}
		
		public virtual void OnFinishTutorial(GameState gs, Tutorial tut)
		{
			// Mirrors OnStartTutorial, but rolls FinishSpawnTableId.
			if (gs == null || gs.fact == null || tut == null)
				return;
			
			SpawnService slots = gs.fact.GetInstance<SpawnService>();
			IList<SpawnResult> rewards = slots.Roll(gs, tut.FinishSpawnTableId, 0, 0);
			if (rewards != null && rewards.Count > 0)
			{
				EntityService es = gs.fact.GetInstance<EntityService>();
				foreach (SpawnResult r in rewards)
				{
					es.GiveReward(gs, r.EntityTypeId, r.EntityKey, r.Quantity, false);
				}
			}			
		}
				
		/// <summary>
		/// Always returns a list, empty when there is no current tutorial, step or action.
		/// TutorialStepActionTypes.none is a wildcard: for actions [Button, Command, Button],
		/// Button gives two and none gives all three.
		/// </summary>
		public IList<TutorialStepAction> GetCurrentActions(GameState gs, TutorialStepActionTypes atype)
		{
			IList<TutorialStepAction> actions = new List<TutorialStepAction>();
			
			if (gs == null || gs.data == null)
				return actions;
			
			CharacterTutorial ct = GetCurrentTutorial(gs);
			if (ct == null)
				return actions;
			
			Tutorial tut = gs.data.Get<Tutorial>(ct.TutorialId);
			if (tut == null)
				return actions;
			
			TutorialStep step = tut.GetStep(ct.CurrentTutorialStepId);
			if (step == null)
				return actions;
			
			if (step.Actions == null || step.Actions.Count < 1)
				return actions;

			foreach (TutorialStepAction ac in step.Actions)
			{
				if (atype == TutorialStepActionTypes.none || ac.ActionType == atype)
				{
					actions.Add(ac);
				}
			}
			
			return actions;
		}
		
		public bool CanMovePiece(GameState gs, int pieceId)
		{
			// Missing context gives false; with no current tutorial, any piece may move.
			if (gs == null || gs.fact == null || gs.user == null || gs.ch == null)
				return false;
			
			CharacterTutorial ct = GetCurrentTutorial(gs);
			if (ct == null)
				return true;
			
			// Any BlockMove action on the current step blocks every piece.
			IList<TutorialStepAction> blocks = GetCurrentActions(gs, TutorialStepActionTypes.BlockMove);
			if (blocks != null && blocks.Count > 0)
				return false;
			
			// With no PathPoint actions, movement is free. Otherwise the action names list allowed
			// piece ids as text, and a "none" name (any case) reached before a match forbids the
			// move. Example: names ["7","none"] allow piece 7 and forbid piece 3, while
			// ["none","7"] forbid both.
			IList<TutorialStepAction> actions = GetCurrentActions(gs, TutorialStepActionTypes.PathPoint);
			if (actions == null || actions.Count < 1)
				return true;
			
			foreach (TutorialStepAction a in actions)
			{
				if (a.Name == null)
					continue;
				
				if (a.Name.ToLower() == "none")
					return false;
				
				if (a.Name == pieceId.ToString())
					return true;
			}
			
			return false;
		}
		
		// Takes the step object, and sends the start commands
		// such as showing the message box, highlighting the
		// arrows, etc.
		// Is called from the step commands (NextStep, Back Step)
		// as well as when we start our tutorial.
		public virtual bool StartCurrentTutorialStep(GameState gs)
		{
			// The base shows nothing and returns false; StartTutorial and
			// FinishCurrentTutorialStep ignore the return value.
			return false;
		}
		
		// Common function for client to either finish the tutorial,
		// or move them on to the next step.
		// called when they hit the "next" button in the tutorial dialog.
		public bool FinishCurrentTutorialStep(GameState gs)
		{
			// The display is cleared first, even when the state check below then fails.
			HideMessage(gs);
			HideAllArrows(gs);
			
			if (Params.GSBad(gs))
				return false;
			
			CharacterTutorial ct = GetCurrentTutorial(gs);
			if (ct == null)
				return false;
			
			Tutorial tut = gs.data.Get<Tutorial>(ct.TutorialId);
			if (tut == null)
				return false;
			
			TutorialStep step = tut.GetStep(ct.CurrentTutorialStepId);
			if (step == null)
				return false;
			
			// A NextId with no matching step ends the tutorial. FinishTutorial's result is
			// discarded, so this method returns true even when finishing is refused, for example
			// by CanBeLastStep.
			TutorialStep next = tut.GetStep(step.NextId);
			if (next == null)
			{
				// only way to have next step NOT be present
				// is if it's the very last one, which will
				// autoclose the window, and return us to the
				// map.
				
				FinishTutorial(gs, tut.Id);
			}
			else
			{
				// Example: on step 2 with NextId 3, the entry moves to 3 and
				// StartCurrentTutorialStep presents it.
				ct.CurrentTutorialStepId = next.Id;
				StartCurrentTutorialStep(gs);
			}
			
			return true;
		}
	}	
}
