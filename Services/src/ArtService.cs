using System;
using Domain;


namespace Services
{
    /// <summary>
    /// Base class for services that provide art for this game.  Concrete 
    /// implemenatations include for Unity and Silverlight.
    /// </summary>
    public class ArtService : IArtService
    {
        public const string AssetBundleVersionKey = "AssetBundleVersion";
        /// <summary>
        /// While this is non-empty, GetArtURLPrefix returns it without reading any settings.
        /// </summary>
        private string _artPrefix = "";

        /// <summary>
        /// Should be overridden in derived classes
        /// </summary>
        public virtual int GetAssetBundleCount()
        {
            return 1000; // Should be overridden in derived classes
        }


        /// <summary>
        /// Should be overridden in derived classes
        /// </summary>
        public virtual string GetAssetBundlePrefix()
        {
            return "assets";  // Should be overridden in derived classes
        }

        public virtual void PreloadArt(GameState gs)
        {
            
        }

        /// <summary>
        /// May be needed for certain platforms only
        /// </summary>
        public virtual string StripPathPrefix(string path)
        {
            if (string.IsNullOrEmpty(path)) { return ""; }
            // LastIndexOf returns -1 when there is no separator, so +1 keeps the whole string.
            // Both separators are stripped, e.g. "a/b\c.png" becomes "c.png".
            path = path.Substring(path.LastIndexOf("/") + 1);
            path = path.Substring(path.LastIndexOf("\\") + 1);
            return path;
        }


        /// <summary>
        /// Should be overridden in derived classes
        /// </summary>
        public virtual void GetHttpFile(GameState gs, string url, OnDownloadHandler handler, object data=null)
        {
            
        }

        /// <summary>
        /// Should be overridden in derived classes, or 
        /// you may choose to use the other Load function
        /// </summary>
        public virtual void LoadInto(GameState gs, object parent, string assetCategory, string url, 
            OnDownloadHandler handler=null, object data=null)
        {
            Load(gs, assetCategory, url, handler, data, parent);
        }


        /// <summary>
        /// Should be overridden in derived classes
        /// </summary>
        public virtual void Load(GameState gs, string assetCategory, string url, OnDownloadHandler handler, object data = null, object parent = null)
        {

        }

        /// <summary>
        /// Should be overridden in derived classes
        /// </summary>
        public virtual void ClearMemoryCache(GameState gs)
        {

        }

        /// <summary>
        /// Should be overridden in derived classes
        /// </summary>
        public virtual void IncrementalClearMemoryCache(GameState gs, int quantity=1)
        {

        }

        /// <summary>
        /// Should be overridden in derived classes
        /// </summary>
        public virtual void CheckCacheState(GameState gs)
        {

        }

        /// <summary>
        /// Should be overridden in derived classes
        /// </summary>
        public virtual object LoadFromDisk(GameState gs, string url)
        {
            return null;
        }

        /// <summary>
        /// A helper method, should be overriden in derived classes
        /// </summary>
        public virtual string GetBundleNameForAsset(GameState gs, string assetName, string assetCategory)
        {
            // Missing input falls back to the first bundle, e.g. "assets0" with the default
            // prefix.
            if (gs == null || gs.settings == null || string.IsNullOrEmpty(assetName)) 
                return this.GetAssetBundlePrefix() + "0";
            
            // Lowercased so that bundle names do not depend on the caller's casing. The category
            // itself is not lowercased.
            assetName = assetName.ToLower();

            // See if this is a character
            if (assetName.IndexOf("/") > 0 && !string.IsNullOrEmpty(assetCategory))
            {
                // A name with a slash after the first character, plus a category, is treated as a
                // character asset. The category path is removed and the first remaining folder
                // plus the category names the bundle. With path "chars/", name "Chars/Hero/idle"
                // and category "Model", the result is "heroModel".
                string charAssetName = assetName;
                string assetPath = gs.settings.GetAssetPath(assetCategory);
                if (!string.IsNullOrEmpty(assetPath))
                {
                    assetPath = assetPath.ToLower();
                    charAssetName = charAssetName.Replace(assetPath, "");
                    if (charAssetName.IndexOf("/") > 0 )
                    {
                        charAssetName = charAssetName.Substring(0, charAssetName.IndexOf("/"));
                    }

                    if (!string.IsNullOrEmpty(charAssetName))
                    {
                        return charAssetName + assetCategory;
                    }
                }
            }

            // Use a hash
            int v = 0;
            // The hash sums each character code times an odd weight (1, 3, 5, ...). For "ab" that
            // is 97*1 + 98*3 = 391, giving "assets391" with 1000 bundles.
            for (int i = 0; i < assetName.Length; i++)
            {
                // Outside texture categories the hash stops at the first digit, so "tree1" and
                // "tree2" share a bundle. The "texture" match is case-sensitive.
                if (Char.IsDigit(assetName[i]))
                {
                    if (string.IsNullOrEmpty(assetCategory) || assetCategory.ToString().IndexOf("texture") < 0)
                    {
                        break;
                    }
                }

                v += assetName[i] * (2 * i + 1);
            }

            // The sum is clamped before the modulo, so every sum above 100,000,000 maps to the
            // same bundle.
            if (v > 100000000)
            {
                v = 100000000;
            }

            // GetAssetBundleCount must not return 0, or the modulo throws DivideByZeroException.
            return this.GetAssetBundlePrefix()  + (v % GetAssetBundleCount());
        }

        /// <summary>
        /// A helper method, should be overriden in derived classes
        /// </summary>
        public virtual string GetArtURLPrefix(GameState gs)
        {
            if (!string.IsNullOrEmpty(_artPrefix)) return _artPrefix;

            if (gs == null || gs.settings == null) return "";
            // Every Env other than "Live" appends "dev". For example, GamePrefix "Foo" with Env
            // "Test" reads "TestArtUrl" and ends in "foodev/".
            string settingPrefix = gs.settings.Find("Env");
            string prefix = gs.settings.Find("GamePrefix");
            if (string.IsNullOrEmpty(prefix)) return "";

            // Make user we're using the dev version if not on live level
            if (settingPrefix != "Live")
                prefix += "dev";


            string urlPrefix = gs.settings.Find(settingPrefix + "ArtUrl");
            return urlPrefix + prefix.ToLower() + "/";
        }

    }
}
