/*
 * Declares a world object wrapping a data object of type T, with an art URL, update start and
 * stop, last update time, and position, rotation and scale.
 */
using System;

namespace Domain.Rpg
{
	public interface IWorldArtObject<T>
	{
		T DataObject { get; set; }
		string ArtUrl { get; set; }

		/// <summary>
		/// WorldObject is typed as object, so callers must cast it.
		/// </summary>
		object WorldObject { get; set; }
		void StartUpdates(GameState gs);
		void StopUpdates(GameState gs);

		DateTime LastUpdateTime { get; set; }
		MyPointF GetPos();
		void SetPos(MyPointF pos);

		float GetRot();
		void SetRot(float rot);

		float GetScale();
	}
}
