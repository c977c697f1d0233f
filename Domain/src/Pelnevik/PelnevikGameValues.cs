/*
 * Game values extended with one integer count, HorseEventTimes.
 */
namespace Domain.Pelnevik
{
	public class PelnevikGameValues : GameValues
	{
		public int HorseEventTimes { get; set; }
	}
}
