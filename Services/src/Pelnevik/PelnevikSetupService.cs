/*
 * Sets up Pelnevik's service registrations and settings on top of the RPG setup. The service
 * overrides come from a PelnevikFactorySetupService. The settings override adds game names, store
 * and app ids, UI measurements, site and chat hosts, monster flags and ad reward values to the
 * base settings.
 */
using System;
using Common;
using Domain;
using Services.Rpg;

namespace Services.Pelnevik
{
    public class PelnevikSetupService : RpgSetupService
    {
        /// <summary>
        /// All registration is handed to PelnevikFactorySetupService, and the base
        /// SetupServiceOverrides is not called.
        /// </summary>
        public override void SetupServiceOverrides(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings)
        {
            PelnevikFactorySetupService setup = new PelnevikFactorySetupService();

            setup.Setup(fact, repoFact, settings);
        }

        /// <summary>
        /// A null settings object returns before the base call, so nothing is set at all.
        /// </summary>
        public override void SetupSettingsOverrides(IGameSettings settings)
        {
            if (settings == null)
                return;

            // The base settings are added first, and the values below come after them.
            base.SetupSettingsOverrides(settings);

            settings.Add("Version", "1");

            settings.Add("ShowOnWebsite", "false");

            settings.Add("SaveGameDataOnDownload", "true");

            settings.Add("NetworkName", "Username");

            settings.Add("AdBannerAdId", "YOUR_AD_BANNER_AD_ID");

            settings.Add("AppStoreUrl", "https://itunes.apple.com/app/idYOUR_APPLE_APP_ID?mt=8");

            settings.Add("AndroidStoreUrl", "https://play.google.com/store/apps/details?id=com.example.pelnevik&hl=en");

            settings.Add("DevGameName", "Pelnevik Dev");
            settings.Add("TestGameName", "Pelnevik Test");
            settings.Add("LiveGameName", "Pelnevik");
            settings.Add("DevAppleBundleId", "com.example.pelnevik");
            // The Test and Live bundle ids are read back from DevAppleBundleId, so that key must
            // be added before these two lines.
            settings.Add("TestAppleBundleId", settings.Find("DevAppleBundleId"));
            settings.Add("LiveAppleBundleId", settings.Find("DevAppleBundleId"));
            settings.Add("AppleAppId", "XXXXXXX");
            settings.Add("FullPatchNotes", "http://www.pelnevik.example/patchnotes.html");
            settings.Add("GCMProjectNumber", "XXXXXXXXXXXXXX");
            settings.Add("GCMProjectName", "pelnevik");

            settings.Add("GuildName", "Club");

            settings.Add("DevFacebookAppId", "YOUR_FACEBOOK_APP_ID");
            settings.Add("TestFacebookAppId", "YOUR_FACEBOOK_APP_ID");
            settings.Add("LiveFacebookAppId", "YOUR_LIVE_FACEBOOK_APP_ID");
            settings.Add("FacebookUrl", "XXXXXXXXXXXXXXXXXXXXXXX");

            settings.Add("ViewOrientation", "Landscape");

            // The credits and help texts use \n escapes for their line breaks.
            settings.Add("CreditsText", "TITLE Design And Programming\n\nNAME Jane Smith\n\n");

            settings.Add("HelpText", "Operate your own horse ranch!\nBreed, Train and Compete your horses\nBuy, Sell and Stud horses\n\nRide your horse in 3D environments\n\nUse WASD to control your horse\nHit M to see the map and J to jump out of a ditch if you get stuck!\n\n");

            settings.Add("UITopHeight", "140");
            settings.Add("UITopButtonDx", "-10");
            settings.Add("UITopButtonDy", "10");
            settings.Add("UIPrevNextButtonDy", "35");

            // GamePrefix is not added in this method, so it must already be in settings once the
            // base call returns. NetworkName comes from the value added above, and both must be
            // present before the hosting data is set up.
            SetupDefaultNetworkHostingData(settings, settings.Find("GamePrefix").ToLower(), settings.Find("NetworkName"));

            string gamePrefix = settings.Find("GamePrefix").ToLower();

            // The site URLs are built from the lower-cased game prefix.
            settings.Add("TestSiteUrl", "http://" + gamePrefix + "test.studio.example");
            settings.Add("LiveSiteUrl", "http://" + gamePrefix + ".studio.example");

            settings.Add("TestSiteUrl", "http://" + gamePrefix + "test.cloudapp.net");
            settings.Add("LiveSiteUrl", "http://" + gamePrefix + ".cloudapp.net");

            settings.Add("DevCanvasPage", "http://apps.facebook.com/vhorsedev");
            settings.Add("TestCanvasPage", "http://apps.facebook.com/vhorsetest");
            settings.Add("LiveCanvasPage", "http://apps.facebook.com/vhorses");

            // For monster creation, the location and random flags get an empty string, while the
            // specific flag is "true".
            settings.Add("CreateLocationMonsters", "");
            settings.Add("CreateRandomMonsters", "");
            settings.Add("CreateSpecificMonsters", "true");

            settings.Add("UnityProjectId", "YOUR_UNITY_PROJECT_ID");

            settings.AddAssetPath("horsetextures", @"Creatures/Horses/Textures/");

            settings.Add("AdTokenReward", "15");
            settings.Add("AdMoneyReward", "0");

            // Dev, Test and Live each get their own IRC host, port and channel keys, here with
            // identical values.
            settings.Add("DevIRCHostName", "irc.chat.example");
            settings.Add("DevIRCPort", "6667");
            settings.Add("DevIRCChannelName", "vhr");

            settings.Add("TestIRCHostName", "irc.chat.example");
            settings.Add("TestIRCPort", "6667");
            settings.Add("TestIRCChannelName", "vhr");

            settings.Add("LiveIRCHostName", "irc.chat.example");
            settings.Add("LiveIRCPort", "6667");
            settings.Add("LiveIRCChannelName", "vhr");
        }
    }
}
