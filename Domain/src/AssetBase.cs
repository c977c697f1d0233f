/*
 * Holds the folder suffixes for each asset kind and the root path for downloaded asset bundles.
 */
namespace Domain
{
    public class AssetBase
    {
        public const string TextureSuffix = "textures";
        public const string PrefabSuffix = "prefabs";
        public const string AudioSuffix = "audio";
        public const string MaterialSuffix = "materials";
        public const string DownloadAssetRootPath = "BundledAssets/";
    }
}
