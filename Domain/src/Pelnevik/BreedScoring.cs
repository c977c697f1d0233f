/*
 * Score scale for one event type id, defaulting to 1.
 */
namespace Domain.Pelnevik
{
	public class BreedScoring
	{
		public BreedScoring()
		{
			ScoreScale = 1.0f;
		}

		public int EventTypeId { get; set; }public float ScoreScale { get; set; }	
}
}
