/*
 * Holds the lowercase platform prefixes used to pick asset bundles for each target platform.
 */
namespace Domain
{
    public class PlatformAssetPrefixes
    {
        public const string IOS = "ios";
        public const string Android = "android";
        public const string Win = "win";
        public const string WebPlayer = "web";
        public const string OSX = "osx";
        public const string Linux = "linux";
    }
}
