/*
 * Declares zone generation and instantiation. It covers size, wall width, names, bridge type,
 * terrain textures, nearby locations, and adding objects, triggers, plants and pools. It also
 * covers replacing shaders, setting terrain maps and showing generation errors.
 */
using System.Collections.Generic;
using Domain.Pelnevik;

namespace Domain.Rpg
{
	public interface IZoneGenService : IService
	{
		// tasks

		float GetZoneSize(GameState gs);

		int GetWallHillWidth(GameState gs);

		void InstantiateZone(GameState gs, int worldId, int zoneId);

		// actions

		Zone Generate(GameState gs, World world, int x, int y, int zoneId, int zoneTypeId, int extraSeed);

		BridgeType GetBridgeType(GameState gs, Zone zone);

		string GenerateZoneName(GameState gs, int zoneTypeId, int extraSeed);

		bool Generating(GameState gs);

		/// <summary>
		/// alreadyUsed passes texture indexes chosen before, alongside the texture type and seed.
		/// </summary>
		int GetTerrainTextureIndex(GameState gs, int textureTypeId, int seed, IList<int> alreadyUsed);

		Location FindNearbyLocation(GameState gs, Zone zone, float xpct, float ypct, float extraBorderPct);

		void AddStaticWorldObject(GameState gs, StaticWorldObjectStub stub);

		void ShowGenError(GameState gs, string msg);

		void AddExitTrigger(GameState gs, ZoneExit exit);

		void AddLocationTrigger(GameState gs, MyPointF pos, MyPointF size, Location loc);

		void AddPlants(GameState gs);

		void AddPool(GameState gs, float x, float y, float rad);

		void ReplaceShader(GameState gs, StaticWorldObjectStub stub, object loadedObject, string shaderPrefabName);
		/// <summary>
		/// Alphamaps take a three-dimensional float array, while heightmaps take a two-dimensional
		/// one.
		/// </summary>
		void SetAllAlphamaps(GameState gs, float[,,] alphaMaps);

		void SetAllHeightmaps(GameState gs, float[,] heights);

	}
}
