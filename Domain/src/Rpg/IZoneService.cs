/*
 * Declares zone setup, adding players from MoveToZoneData, zone lookup and list load or save,
 * entrances, and leaving a zone.
 */
using System;

namespace Domain.Rpg
{
	public interface IZoneService : IService
	{
		// actions

		void SetupExits(GameState gs, Zone zone, World world, ZoneList zl);

		Boolean FullAddPlayerToZone(GameState gs, MoveToZoneData mtz);

		Boolean AddPlayerToZone(GameState gs, MoveToZoneData mtz);

		Zone GetZone(GameState gs, int worldId, int zoneId);

		bool SaveZoneList(GameState gs, ZoneList zl);

		void ClearZones(GameState gs);

		ZoneList LoadZoneList(GameState gs, int worldId);

		Result LoadZoneComm(GameState gs, Command comm);

		MyPointF GetEntranceLocation(GameState gs, int worldId, int zoneId, string entrance);

		/// <summary>
		/// Takes only the entrance string, with no GameState or ids, unlike GetEntranceLocation.
		/// </summary>
		float GetEntranceRotation(string entrance);



		void ExitZone(GameState gs);
	}
}
