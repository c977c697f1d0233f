/*
 * Holds a single shared float constant, BaseSpeed, set to 6.
 */
namespace Domain.Pelnevik
{
	public class PelnevikConstants
	{
		public const float BaseSpeed = 6.0f;
	}
}
