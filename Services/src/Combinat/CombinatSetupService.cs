/*
 * Configures the game's service registrations and default settings. Service setup is handed to
 * CombinatFactorySetupService. The settings override writes a fixed set of entries for names,
 * store and social identifiers, view orientation, team colors, credits and help.
 */
using System;
using Domain;

namespace Services.Combinat
{
    public class CombinatSetupService : SetupService
    {
        public override void SetupServiceOverrides(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings)
        {
            CombinatFactorySetupService setup = new CombinatFactorySetupService();
            setup.Setup(fact, repoFact, settings);
        }

        public override void SetupSettingsOverrides(IGameSettings settings)
        {
            // A null settings object is ignored, and no entries are written.
            if (settings == null)
            return;

            settings.Add("Version", "3");
            settings.Add("ShowOnWebsite", "true");
            settings.Add("NetworkName", "Username");
            settings.Add("AdBannerAdId", "YOUR_AD_BANNER_AD_ID");
            settings.Add("AppStoreUrl", "https://itunes.apple.com/app/idYOUR_APPLE_APP_ID?mt=8" );
            settings.Add("AndroidStoreUrl", "https://play.google.com/store/apps/details?id=com.example.gameapp&hl=en" );
            settings.Add("DevGameName", "Super Cute Animal Rumble Dev");
            settings.Add("TestGameName", "Super Cute Animal Rumble Test");
            settings.Add("LiveGameName", "Super Cute Animal Rumble");
            settings.Add("DevAppleBundleId", "com.example.gameapp");
            // Test and live bundle ids are copied from the dev entry, so they must come after it
            // is added.
            settings.Add("TestAppleBundleId", settings.Find("DevAppleBundleId"));
            settings.Add("LiveAppleBundleId", settings.Find("DevAppleBundleId"));
            settings.Add("AppleAppId", "YOUR_APPLE_APP_ID");
            settings.Add("GCMProjectNumber", "YOUR_GCM_PROJECT_NUMBER");
            settings.Add("GCMProjectName", "YOUR_GCM_PROJECT_NAME");
            settings.Add("DevFacebookAppId", "YOUR_DEV_FACEBOOK_APP_ID");
            settings.Add("TestFacebookAppId", "YOUR_DEV_FACEBOOK_APP_ID");
            settings.Add("LiveFacebookAppId", "YOUR_LIVE_FACEBOOK_APP_ID");
            settings.Add("FacebookUrl", "https://www.facebook.com/pages/Super-Cute-Animal-Rumble/YOUR_FACEBOOK_PAGE_ID");
            settings.Add("ViewOrientation", "Landscape");
            // Credits are one string split by newlines. Each line starts with TITLE or NAME, and
            // blank lines separate the groups.
            settings.Add("CreditsText", "TITLE Design And Programming\nNAME Pat Example\n\nTITLE Art\nNAME Chris Example\nNAME Dana Example\nNAME Robin Example\nNAME Terry Example\nNAME Morgan Example\n\nTITLE Social and Community\nNAME Jesse Example");
            // The team color names are indexed from 0 to 3 by a numeric suffix on the key.
            settings.Add("TeamColorName0", "Red");
            settings.Add("TeamColorName1", "Blue");
            settings.Add("TeamColorName2", "Green");
            settings.Add("TeamColorName3", "Purple");
            // Help text is a single string whose paragraphs are separated by blank lines.
            settings.Add("HelpText", "Defeat the enemy food piles.\n\nDrag pieces from the left next to your units.\n\nDrag pieces on the board to other cells to move and attack.\n\nPieces merge when three of the same are adjacent.\n\nThe golden piece borders represent upgrades earned from combat.\n\nWhen the border is full, the piece levels up and gets healed.\n\nTap Split and drag a piece to split it into two less powerful pieces.\n\n");
            // The GamePrefix value is lowercased directly, so an entry for it must already exist
            // before this runs. NetworkName was added earlier in this method.
            SetupDefaultNetworkHostingData(settings, settings.Find("GamePrefix").ToLower(), settings.Find("NetworkName"));
            settings.Add("DevCanvasPage", "http://apps.facebook.com/example_dev");
            settings.Add("TestCanvasPage", "http://apps.facebook.com/example_test");
            settings.Add("LiveCanvasPage", "http://apps.facebook.com/example_live");
            settings.Add("UnityProjectId", "YOUR_UNITY_PROJECT_ID");
        }
    }
}
