/*
 * Serializable progress of a character through one tutorial and its current step.
 */
using System;

namespace Domain
{
	[Serializable]
	public class CharacterTutorial
	{
        public int TutorialId { get; set; }
        public bool Completed { get; set; }
        public int CurrentTutorialStepId { get; set; }
    }
}
