/*
 * Sets up a game's object factory and its settings, and uses reflection to find a game-specific
 * SetupService subclass by name so it can apply overrides. SetupGame runs the steps in order: fill
 * the factory if needed, set up commands, take env and game prefix from role settings when they
 * are not passed, rebuild the settings through ResetSettings, let the game-specific object
 * override services, then finish command setup. ResetSettings clears the settings but keeps the
 * start-updates flag, then adds the shared defaults and after them the game-specific overrides.
 * GetGamePrefixList reports which prefixes have a matching subclass in the executing assembly.
 */
using System;
using System.Collections.Generic;
using Domain;
using System.Reflection;
using Services.ClientServer;

namespace Services
{
    /// <summary>
    /// Setup utility class as well as some facades to access setup functions
    /// </summary>
    public class SetupService : IService
    {
        /// <summary>
        /// Cached space-separated prefix list; an empty result is never cached, so when no prefixes
        /// are found the assembly scan repeats on every call.
        /// </summary>
        static string _gamePrefixList = "";
        public static string GetGamePrefixList()
        {
            if (!string.IsNullOrEmpty(_gamePrefixList))
            {
                return _gamePrefixList;
            }
            _gamePrefixList = "";
            //  get all my registered setup classes
            Assembly a = Assembly.GetExecutingAssembly();
            IList<Type> xx = new List<Type>();
            foreach (var t in a.GetExportedTypes())
            {
                bool IsClass = t.IsClass;
                if (IsClass)
                {
                    xx.Add(t);
                }
            }
            foreach (var t in xx)
            {
                bool IsClass = t.IsClass;
                if (!IsClass)
                    continue;
                // IndexOf <= 0 skips names that lack "SetupService" and names that start with it,
                // so the base class itself is left out; for example "FooSetupService" yields
                // prefix "Foo", and Replace removes every occurrence of the suffix.
                if (t.Name.IndexOf("SetupService") <= 0)
                    continue;
                string prefix = t.Name.Replace("SetupService", "");
                if (string.IsNullOrEmpty(prefix))
                    continue;
                // Prefixes are joined by single spaces, for example "Foo Bar", the same format as
                // EnvList.
                if (!string.IsNullOrEmpty(_gamePrefixList))
                {
                    _gamePrefixList += " ";
                }
                _gamePrefixList += prefix;
            }
            return _gamePrefixList;
        }

        /// <summary>
        /// Space-separated environment names; the settings keys below use them as key prefixes,
        /// such as "DevDataPrefix".
        /// </summary>
        public static string EnvList = "Dev Test Live";

        /// <summary>
        /// The setup function that allows access to all the other setups
        /// </summary>
        /// <param name="fact"></param>
        /// <param name="repoFact"></param>
        /// <param name="settings"></param>
        public virtual void SetupObjectFactory(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings )
        {
            FactorySetupService fat = new FactorySetupService();
            fat.Setup( fact, repoFact, settings );
        }


        public virtual void SetupGame( IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, string gamePrefix = "", string env = "")
        {
            if (fact == null || repoFact == null || settings == null)
                return;

            // A missing MapService is taken to mean the factory has not been filled yet, so repeat
            // calls on a filled factory skip SetupObjectFactory.
            if (fact.GetInstance<MapService>() == null)
            {
                SetupObjectFactory(fact, repoFact, settings);
            }

            CommandService cserv = fact.GetInstance<CommandService>();
            // Commands are set up twice: here with false, before the settings and overrides exist,
            // and again with true at the end.
            cserv.SetupServerCommands(fact, false);


            IRoleService role = fact.GetInstance<IRoleService>();

            // Explicit arguments win over role settings; with no role and no argument the value
            // stays empty, and an empty prefix later makes GetSpecificSetupObject return null, so
            // no overrides are applied.
            if (string.IsNullOrEmpty(env))
            {
                if (role != null)
                    env = role.GetSetting("Env");
            }

            if (string.IsNullOrEmpty(gamePrefix))
            {
                if (role != null)
                    gamePrefix = role.GetSetting("GamePrefix");
            }

            ResetSettings(settings, env, gamePrefix);
            // The lookup must follow ResetSettings because it reads "GamePrefix" back from the
            // rebuilt settings; each call builds a fresh instance.
            SetupService o = GetSpecificSetupObject(settings);
            if (o != null)
            {
                o.SetupServiceOverrides(fact, repoFact, settings);
            }

            // only do this after GetCommandList is set up!
            cserv.SetupServerCommands(fact, true);
            cserv.SetupResultTypes();
         }

        public virtual void ResetSettings( IGameSettings settings, string env, string gamePrefix )
        {
            if (settings == null)
                return;

			// Read before Clear so this flag survives the reset.
			string updates = settings.Find( "StartUpdates" );

            settings.Clear();
			settings.Add( "Env", env );                 // "Dev" "Test" or "Live"
			settings.Add( "GamePrefix", gamePrefix );   // "The6" "Trivia" or "F6"
			settings.Add( "StartUpdates", updates );    // 1 or 0

            // Order matters: base defaults first, then the prefix subclass's
            // SetupSettingsOverrides.
            SetupSettings(settings );
            SetupService o = GetSpecificSetupObject(settings);
            if (o != null)
            {
                o.SetupSettingsOverrides(settings);
            }
        }

		/// <summary>
		/// Find a SetupService class with a specific type name based on the GamePrefix
		/// </summary>
		/// <param name="settings"></param>
		/// <returns></returns>
        public virtual SetupService GetSpecificSetupObject(IGameSettings settings)
        {
            SetupService ret = null;

            if (settings == null )
				return null;

			string gamePrefix = settings.Find( "GamePrefix" );
			if( string.IsNullOrEmpty( gamePrefix ) )
				return null;

			// For example, prefix "Foo" gives "FooSetupService", or "FooServerSetupService" when
			// this object's full type name contains "ServicesSecret".
			string setupName = gamePrefix + "SetupService";
            if (GetType().FullName.IndexOf("ServicesSecret") >= 0)
            {
                setupName = gamePrefix + "ServerSetupService";
            }
			Type[] allTypes = null;
			try {
				// Searches the assembly that defines this object's runtime type, unlike
				// GetGamePrefixList, which uses the executing assembly; a failure is traced and
				// results in null.
				allTypes = Assembly.GetAssembly(GetType()).GetExportedTypes();
			}
			catch( Exception ex ) {
				
				LocalTrace.TraceException( ex, "SetupService.GetSpecificSetupObject" );
			}
			if( allTypes == null )
				return null;
			
			Type foundType = null;
			foreach( Type t in allTypes )
			{
				// The first exported class whose short name matches exactly, case-sensitive, is
				// used; namespaces are ignored.
				if( t.IsClass && t.Name == setupName )
				{
					foundType = t;
					break;
				}
			}
			
			if( foundType != null )
			{
                try
                {
                    // A constructor failure, or a found type that does not derive from
                    // SetupService, is traced and leaves the result null.
                    ret = (SetupService)DomainUtils.DefaultConstructor(foundType);
				}
				catch( Exception ex ) {
					
					LocalTrace.TraceException( ex, "SetupService.GetSpecificSetupObject2" );
				}
			}
			return ret;
        }

        /// <summary>
        /// Base hook that does nothing; a prefix subclass overrides it to change factory services.
        /// </summary>
        public virtual void SetupServiceOverrides(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings )
        {
            if (fact == null)
            {
                return;
            }
        }

        /// <summary>
        /// The setup function that adds settings to the game settings object
        /// </summary>
        /// <param name="settings"></param>
        public virtual void SetupSettings(IGameSettings settings )
        {
            // Every value is stored as a string; environment-specific keys start with a name from
            // EnvList.
            settings.Add("DevDataPrefix", "Dev");
            settings.Add("TestDataPrefix", "Dev");
            settings.Add("LiveDataPrefix", "Live");
            settings.Add("HostingService", "Azure");
            settings.Add("NetworkName", "Facebook");
            settings.Add("WebsiteUrl", "https://www.belbebexgames.example");
            settings.Add("SupportUrl", "https://www.belbebexgames.example/Support.aspx");
            settings.Add("PrivacyPolicyUrl", "https://www.belbebexgames.example/Support.aspx");
            settings.Add("FacebookUrl", "https://www.facebook.com/BelbebexGames");
            settings.Add("CustomerServiceEmail", "customerservice@belbebexgames.example");
            settings.Add("AppleEULAUrl", "https://www.apple.com/legal/internet-services/itunes/appstore/dev/stdeula/");
            settings.Add("AppStoreUrl", "http://www.apple.com/itunes/charts/");
            settings.Add("iTunesSandboxVerifyPurchaseHost", "https://sandbox.itunes.apple.com/verifyReceipt");
            settings.Add("iTunesVerifyPurchaseHost", "https://buy.itunes.apple.com/verifyReceipt");
            settings.Add("AdPublisherId", "YOUR_AD_PUBLISHER_ID");

            settings.Add("ClientDownloadFolder", "/client/");

            settings.Add("UIFontSizeName", "48");
            // Colors are stored as four space-separated numbers.
            settings.Add("UIFontColorName", "1 1 1 1");
            settings.Add("UIFontStrokeName", "0 0 0 1");
            settings.Add("UICheckBackgroundName", "elipse");
            settings.Add("UICheckMarkName", "CheckMark");
            settings.Add("UIButtonName", "ButtonNormal");
            settings.Add("UIButtonHighlightName", "ButtonHighlight");
            settings.Add("UIBackgroundName", "UIBackground");
            settings.Add("UIInputName", "TextListBG");

            settings.Add("GuildName", "Guild" );
        }

        /// <summary>
        /// Base hook that does nothing; it runs after SetupSettings, so a subclass can adjust the
        /// defaults.
        /// </summary>
        public virtual void SetupSettingsOverrides(IGameSettings settings )
        {
            if (settings == null)
            {
                return;
            }
        }

        public virtual void SetupDefaultNetworkHostingData(IGameSettings settings, string hostStr, string networkName)
        {
            // All three inputs are required, although networkName is only checked and not used
            // further here.
            if (string.IsNullOrEmpty(hostStr) || settings == null || string.IsNullOrEmpty(networkName))
                return;

			settings.Add( "DevArtURL", "http://content.belbebexgames.example/" );
			settings.Add( "TestArtURL", "http://content.belbebexgames.example/" );
			settings.Add( "LiveArtURL", "http://content.belbebexgames.example/" );

			settings.Add( "DevSiteUrl", "http://localhost:81" );
			// hostStr is spliced into host names; for example "abc" gives a test host beginning
			// "abctest." and a live host beginning "abc.".
			settings.Add( "TestSiteUrl", "http://" + hostStr + "test.belbebexgames.example" );
			settings.Add( "LiveSiteUrl", "http://" + hostStr + ".belbebexgames.example" );
			
			// These read back the site URLs added just above, so those Add calls must stay first;
			// any "https" is rewritten to "http".
			settings.Add( "DevAchievementUrl", settings.Find( "TestSiteUrl" ).Replace( "https", "http" ) + "/Achievements/Achievement.aspx" );
			settings.Add( "TestAchievementUrl", settings.Find( "TestSiteUrl" ).Replace( "https", "http" ) + "/Achievements/Achievement.aspx" );
			settings.Add( "LiveAchievementUrl", settings.Find( "LiveSiteUrl" ).Replace( "https", "http" ) + "/Achievements/Achievement.aspx" );
			
			settings.Add( "DevFBProductUrl", settings.Find( "TestSiteUrl" ).Replace( "https", "http" ) + "/Payments/FBProduct.aspx" );
			settings.Add( "TestFBProductUrl", settings.Find( "TestSiteUrl" ).Replace( "https", "http" ) + "/Payments/FBProduct.aspx" );
			settings.Add( "LiveFBProductUrl", settings.Find( "LiveSiteUrl" ).Replace( "https", "http" ) + "/Payments/FBProduct.aspx" );
			
			// Payment URLs keep the site URL's scheme unchanged.
			settings.Add( "DevFBPaymentUrl", settings.Find( "TestSiteUrl" ) + "/Payments/FBPayments.aspx" );
			settings.Add( "TestFBPaymentUrl", settings.Find( "TestSiteUrl" ) + "/Payments/FBPayments.aspx" );
			settings.Add( "LiveFBPaymentUrl", settings.Find( "LiveSiteUrl" ) + "/Payments/FBPayments.aspx" );

            settings.Add("DevRealtimeHost", "127.0.0.2");
            settings.Add("TestRealtimeHost", hostStr + "testrt.belbebexgames.example");
            settings.Add("LiveRealtimeHost", hostStr + "rt.belbebexgames.example");

			settings.Add( "TestRealtimeHost", hostStr + "testrt.cloudapp.net" );
			settings.Add( "LiveRealtimeHost", hostStr + "rt.cloudapp.net" );
			
			settings.Add( "DevRealtimePort", "80" );
			settings.Add( "TestRealtimePort", "80" );
			settings.Add( "LiveRealtimePort", "80" );
				
			// Canvas pages append "dev", "test" or nothing to hostStr.
			settings.Add( "DevCanvasPage", "http://apps.facebook.com/" + hostStr + "dev" );
			settings.Add( "TestCanvasPage", "http://apps.facebook.com/" + hostStr + "test" );
			settings.Add( "LiveCanvasPage", "http://apps.facebook.com/" + hostStr + ""  );

			// set up defaults for ad stuff
			settings.Add( "AdTokenReward", "1" );
			// Ad reward amounts are stored as numeric strings.
			settings.Add( "AdMoneyReward", "10" );

        }

    }
}
