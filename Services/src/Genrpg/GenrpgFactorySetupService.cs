/*
 * Builds the Genrpg setup in two parts. GenrpgSetupService adds the game's settings on top of the
 * base RPG settings and hands service registration to GenrpgFactorySetupService.
 * GenrpgFactorySetupService runs the base RPG setup and then registers five Genrpg service
 * instances on the object factory.
 */
using System;
using Domain;

using Services.Rpg;
using Services.Rpg.ClientServer;


namespace Services.Genrpg
{
    public class GenrpgSetupService : RpgSetupService
    {
        public override void SetupServiceOverrides(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings)
        {
            // A fresh factory setup object is created on every call, so no state carries over
            // between calls.
            GenrpgFactorySetupService genrpgSetupService = new GenrpgFactorySetupService();
            genrpgSetupService.Setup(fact, repoFact, settings);
        }

        public override void SetupSettingsOverrides(IGameSettings settings)
        {
            if (settings == null)
            {
                return;
            }
            // The base settings go in first; the Find calls further down read values that must
            // already be present.
            base.SetupSettingsOverrides(settings);

            settings.Add("Version", "1");
            settings.Add("ShowOnWebsite", "false");
            settings.Add("SaveGameDataOnDownload", "true");


            settings.Add("NetworkName", "Username");

            settings.Add("AdBannerAdId", "YOUR_AD_BANNER_AD_ID");
            settings.Add("AppStoreUrl", "https://itunes.apple.com/app/idYOUR_APP_ID?mt=8");
            settings.Add("AndroidStoreUrl", "https://play.google.com/store/apps/details?id=com.example.game&hl=en");

            settings.Add("DevGameName", "Genrpg Dev");
            settings.Add("TestGameName", "Genrpg Test");
            settings.Add("LiveGameName", "Genrpg");

            settings.Add("DevAppleBundleId", "com.example.genrpg");

            // The Test and Live bundle ids copy the Dev value through Find, so DevAppleBundleId
            // must be added above these two lines.
            settings.Add("TestAppleBundleId", settings.Find("DevAppleBundleId"));
            settings.Add("LiveAppleBundleId", settings.Find("DevAppleBundleId"));






            settings.Add("AppleAppId", "XXXXXXX");

            settings.Add("GCMProjectNumber", "XXXXXXXXXXXXXX");
            settings.Add("GCMProjectName", "genrpg");

            settings.Add("DevFacebookAppId", "YOUR_FACEBOOK_APP_ID");
            settings.Add("TestFacebookAppId", "YOUR_FACEBOOK_APP_ID");
            settings.Add("LiveFacebookAppId", "YOUR_LIVE_FACEBOOK_APP_ID");
            settings.Add("FacebookUrl", "XXXXXXXXXXXXXXXXXXXXXXX");
            
            settings.Add("ViewOrientation", "Landscape");
            


         settings.Add("CreditsText", "TITLE Design And Programming\n\n"+
           "NAME Sam Taylor\n\n");

         settings.Add("HelpText", "Fight monsters and influence what other players experience if\n\n"+
            "you're a sponsor.\n\n");

		// Find("GamePrefix") must return a non-null value here, because ToLower is called on it
		// and null would throw NullReferenceException. That key isn't added in this method, so it
		// must come from the base call. NetworkName was added above, so its lookup succeeds.
		SetupDefaultNetworkHostingData( settings, settings.Find("GamePrefix").ToLower(), settings.Find("NetworkName"));

        settings.Add("DevCanvasPage", "http://apps.facebook.com/genrpgdev");
        settings.Add("TestCanvasPage", "http://apps.facebook.com/genrpgtest");
        settings.Add("LiveCanvasPage", "http://apps.facebook.com/gennedrpg");


        settings.Add("UnityProjectId", "YOUR_UNITY_PROJECT_ID");
    }

    }
    public class GenrpgFactorySetupService : RpgFactorySetupService
    {
        public override void Setup(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings)
        {
            if (fact == null || repoFact == null || settings == null)
            {
                return;
            }

            // The five Inject calls come after base.Setup, so they are the last registrations made
            // for these interfaces.
            base.Setup(fact, repoFact, settings);

            fact.Inject<IUserService>( new GenrpgUserService());
            fact.Inject<ICharacterService>( new GenrpgCharacterService());
            fact.Inject<IFriendService>( new GenrpgFriendService());
            fact.Inject<IGameDataService>(new GenrpgGameDataService());
            fact.Inject<IGameStateService>(new GenrpgGameStateService());

        }

    }
}
