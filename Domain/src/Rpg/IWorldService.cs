/*
 * Declares world loading, saving, caching and clearing, and copying stub data into a World. It
 * also covers moving clients between worlds and zones and converting world bounds to and from
 * strings.
 */
namespace Domain.Rpg
{
	public interface IWorldService : IService
	{
		// tasks
		void Update(GameState gs, int worldId);

		// actions

		World LoadWorld(GameState gs, int worldId);

		bool SaveWorld(GameState gs, World w);

		World GetWorld(GameState gs, int worldId);

		void ClearWorlds(GameState gs);

		void CopyDataFromStubtoWorld(GameState gs, WorldStub ws, World w);

		Result LoadWorldAndZoneComm(GameState gs, Command comm);

		Result LoadWorldComm(GameState gs, Command comm);

		/// <summary>
		/// OneMoveClientToZone and TwoMoveClientToZone share world, zone, room, entrance and
		/// zone-data parameters, and the second also accepts WorldAndZoneData.
		/// ThreeMoveClientToZone takes only an entrance.
		/// </summary>
		void OneMoveClientToZone(GameState gs, int worldId, int zoneId, string roomId = "", string entrance = "", string enterZoneData = "");

		void TwoMoveClientToZone(GameState gs, int worldId, int zoneId, string roomId = "", string entrance = "", string enterZoneData = "", WorldAndZoneData wdata = null);

		void ThreeMoveClientToZone(GameState gs, string entrance = "");

		void ClientGetZoneState(GameState gs);

		void MoveClientToWorld(GameState gs, WorldFullData data);

		string GetBoundsStringFromWorld(GameState gs, World w);

		World GetWorldBoundsFromString(GameState gs, string txt);





	}
}
