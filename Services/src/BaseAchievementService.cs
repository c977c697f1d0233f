/*
 * Records which achievements the current player has earned, posts new ones and the player's score
 * through a platform hook that derived classes supply, and keeps the app's achievement list on the
 * Facebook Graph API in step with the game data. CheckPostAchievement is the central path:
 * AddAchievementComm and UpdateAchievementsOnSetScore both feed it an id or NameId, it appends a
 * CompletedAchievement to the user or character list, posts through PostAchievementActual, and on
 * a client forwards an AddAchievement command to the server. PostScore totals points with
 * CalcScore before calling PostScoreActual. SetupAchievements only starts a token request;
 * OnGotAccessToken does the rest, and the two share the _setupDelegate field across that
 * asynchronous gap.
 */
using System.Text;
using System.Collections.Generic;
using System;
using System.IO;
using System.Net;
using Domain;
using Common;

namespace Services
{
    /// <summary>
    /// Abstract so that each platform supplies the two posting methods below; everything else here
    /// is shared logic that calls them.
    /// </summary>
    public abstract class BaseAchievementService : IAchievementService
    {
        /// <summary>
        /// Invoked by CheckPostAchievement only after the achievement has been added locally and
        /// only when its type has a non-empty URL.
        /// </summary>
        protected abstract void PostAchievementActual(GameState gs, int achievementId);
        /// <summary>
        /// Invoked by PostScore only with a total of at least 1.
        /// </summary>
        protected abstract void PostScoreActual(GameState gs, long score);

        /// <summary>
        /// Returns true if the current player has achievementId = n completed
        /// It checks both character and user object achievements
        /// </summary>
        public virtual bool HasAchievement(GameState gs, int achievementId)
        {
            // A player with no character object reports false even when the user list holds the
            // achievement, because both objects are required up front.
            if (gs == null || gs.user == null || gs.ch == null) return false;

            // Check characters
            if (gs.ch.Achievements != null)
            {
                // Character achievements are searched first; a match in either list is enough, so
                // the order only decides which loop returns.
                foreach(CompletedAchievement ca in gs.ch.Achievements)
                {
                    if (ca.Id == achievementId)
                    {
                        return true;
                    }
                }
            }

            // Check users
            if (gs.user.Achievements != null)
            {
                foreach(CompletedAchievement ca in gs.user.Achievements)
                {
                    if (ca.Id == achievementId) return true;
                }
            }
            return false;
        }

        // Get a string describing an achievement for sharing
        public virtual string GetDataString(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, int achievementId)
        {
            StringBuilder sb = new StringBuilder();
            // Missing dependencies yield an empty string rather than a partial page.
            if (settings == null || fact == null || repoFact == null) return sb.ToString();

            IGameDataService gameDataService = fact.GetInstance<IGameDataService>();
            GameData gameData = gameDataService.GetGameData(fact, repoFact, settings, false);

            // Looked up by numeric id only, unlike CheckPostAchievement, which also accepts a
            // NameId.
            AchievementType achievementType = gameData.Get<AchievementType>(achievementId);
            if (achievementType == null) return sb.ToString();

            string fbId = GetFBAppId(settings);
            // Without an app id for the current Env there is no page at all, because the fb:app_id
            // tag below cannot be filled.
            if (string.IsNullOrEmpty(fbId)) return "";

            string achievementUrl = achievementType.GetUrl(settings);

            // The head carries Open Graph tags (type, title, description, url, image, points, app
            // id) that a sharing crawler reads; the body is a readable landing page for people who
            // follow the link.
            sb.Append("<html>\n");
            sb.Append("<head>\n");
            sb.Append("<meta property=\"og:type\" content=\"game.achievement\"/>\n");
            sb.Append("<meta property=\"og:title\" content=\"" + achievementType.Name + "\"/>\n");
            sb.Append("<meta property=\"og:description\" content=\"" + achievementType.Description + "\"/>\n");
            sb.Append("<meta property=\"og:url\" content=\"" + achievementUrl + "\"/>\n");
            sb.Append("<meta property=\"og:image\" content=\"" + achievementType.GetIconUrl(settings) + "\"/>\n");
            sb.Append("<meta property=\"game:points\" content=\"" + achievementType.Points + "\"/>\n");
            sb.Append("<meta property=\"fb:app_id\" content=\"" + fbId + "\"/>\n");
            sb.Append("<title>" + achievementType.Name + "</title>\n");

            sb.Append("</head>\n");
            sb.Append("<body>\n");
            sb.Append("<center>\n");

            // Each link below is driven by a setting looked up by name, so a game turns a link off
            // by leaving its setting empty.
            string fbUrl = settings.Find("FacebookUrl");
            string websiteUrl = settings.Find("WebsiteUrl");
            string appStoreUrl = settings.Find("AppStoreUrl");
            string androidStoreUrl = settings.Find("AndroidStoreUrl");
            string canvasUrl = settings.Find("LiveCanvasPage");
            string gameName = settings.Find("LiveGameName");
            string gamePrefix = settings.Find("GamePrefix");

            sb.Append("<img src='http://www.gamestudio.example/Content/" + gamePrefix + "/Splash_Cover_800.png' alt='Top Cover Image'>\n");

            sb.Append("<h1>" + gameName + "</h1>\n");
            sb.Append("<h2>" + achievementType.Name + "</h2>\n");
            sb.Append("<h3>" + achievementType.Description + "</h3>\n");
            sb.Append("<a href='" + appStoreUrl + "'><img src='" + achievementType.GetIconUrl(settings) + "' alt='Pretty Picture for Achievement!'></a><br /><bt />\n");

            // Each store or site line is written only when its setting has a value, so the page
            // shrinks gracefully when links are absent.
            if (!string.IsNullOrEmpty(appStoreUrl))
            {
                sb.Append("<h4>Play the game on your iPad. Download from <a href='" + appStoreUrl + "'>iTunes</a></h4><br />\n");
            }

            if (!string.IsNullOrEmpty(androidStoreUrl))
            {
                sb.Append("<h4>Play the game on your Android Tablet. Download from <a href='" + androidStoreUrl + "'>Google Play</a></h4><br />\n");
            }

            if (!string.IsNullOrEmpty(canvasUrl))
            {
                sb.Append("<h4>Play on <a href='" + canvasUrl + "'>Facebook</a></h4><br />\n");
            }

            if (!string.IsNullOrEmpty(fbUrl))
            {
                sb.Append("<h4>Visit us on <a href='" + fbUrl + "'>Facebook</a></h4><br />\n");
            }

            if (!string.IsNullOrEmpty(websiteUrl))
            {
                sb.Append("<h4>Or visit <a href='" + websiteUrl + "'>Our Website</a></h4><br />\n");
            }

            sb.Append("</center>\n");
            sb.Append("</body>\n");
            sb.Append("</html>\n");
            return sb.ToString();
        }


        /// <summary>
        /// The argument may be either a NameId or a numeric id in string form; both callers in this
        /// class rely on that.
        /// </summary>
        public virtual void CheckPostAchievement(GameState gs, string achievementIdOrNameId)
        {
            if (Params.GSBad(gs)) return;
            AchievementType achievementType = gs.data.GetAchievementType(achievementIdOrNameId);
            IList<CompletedAchievement> completedAchievements;

            // Get the achievement type
            if (achievementType == null)
            {
                int achievementId = 0;
                // TryParse leaves 0 when the text is not a number, so an unknown NameId such as
                // "bigwin" falls through to a lookup of id 0 and returns if that is missing.
                int.TryParse(achievementIdOrNameId, out achievementId);
                achievementType = gs.data.Get<AchievementType>(achievementId);

                if (achievementType == null) return;
            }

            // Inactive types are refused only when Env is "Live"; in any other environment they
            // can still be awarded.
            if (!achievementType.IsActive && gs.settings.Find("Env") == "Live")
            {
                return;
            }

            // By User
            completedAchievements = null;
            // DataType picks which list owns the record, creating it on first use; a type that is
            // neither User nor Character is ignored.
            if (achievementType.DataType == AchievementTypes.User)
            {
                if (gs.user.Achievements == null) gs.user.Achievements = new List<CompletedAchievement>();
                completedAchievements = gs.user.Achievements;
            }
            // By Character
            else if (achievementType.DataType == AchievementTypes.Character)
            {
                if (gs.ch.Achievements == null) gs.ch.Achievements = new List<CompletedAchievement>();
                completedAchievements = gs.ch.Achievements;
            }
            else
            {
                return;
            }

            // No need to re-add an achievement
            foreach(CompletedAchievement ca in completedAchievements)
            {
                // An achievement already in the list ends the call here, so repeat calls neither
                // post again nor resend the server command.
                if (ca.Id == achievementType.Id)
                {
                    return;
                }
            }

            // Sometimes achievements are not posted back to facebook, 
            // but are needed on the app.  These achievemnts may not have 
            // a URL in their data.
            string url = achievementType.GetUrl(gs.settings);
            // Types with no URL are still recorded locally, but nothing is posted to the platform
            // for them.
            bool hasUrl = !string.IsNullOrEmpty(url);

            // Add the achievement
            CompletedAchievement completedAchievement = new CompletedAchievement();
            completedAchievement.Id = achievementType.Id;
            // The record is added before any posting, so it stands locally even if the platform
            // post or the server call does not succeed.
            completedAchievements.Add(completedAchievement);

            // Post the achievement to the platform
            if (hasUrl) PostAchievementActual(gs, achievementType.Id);


            // Call the service on the server to add the achievement
            if (!gs.IsServer && gs.user.Id != "LocalUserId")                    // Must be on a client
            {
                // The server answers this through AddAchievementComm, which calls
                // CheckPostAchievement with IsServer set, so the command is not sent back again. A
                // user id equal to "LocalUserId" never sends it.
                Command cmd = new Command();
                cmd.Name = "AddAchievement";    // Will call AddAchievementComm on the server
                cmd.SetVar("achievementid", achievementType.Id.ToString());

                ClientCommandService webService = gs.fact.GetInstance<ClientCommandService>();
                webService.GetData(gs, cmd, false);
            }

        }

        /// <summary>
        /// Retrieve the AppId from the db properties
        /// </summary>
        private string GetFBAppId(IGameSettings settings)
        {
            if (settings == null) return "";

            // The key is the Env value joined to a fixed suffix; with Env "Dev" the lookup is
            // "DevFacebookAppId".
            string ret = settings.Find(settings.Find("Env") + "FacebookAppId");

            return ret;
        }

        /// <summary>
        /// Retrieve the app secret from the db properties
        /// </summary>
        private string GetFBAppSecret(IGameSettings settings)
        {
            if (settings == null) return "";

            string ret = settings.Find(settings.Find("Env") + "FacebookAppSecret");

            return ret;
        }


        /// <summary>
        /// Holds the caller's callback between SetupAchievements and OnGotAccessToken; it is
        /// cleared only at the end of a full run, and early returns leave it set until the next
        /// setup replaces it.
        /// </summary>
        ObjectDelegate _setupDelegate = null;
        /// <summary>
        /// This function will retrieve all achievements from facebook.
        /// It will download them to a temporary gameData object, and 
        /// then make calls to facebook to match changes in what we have 
        /// compared to what facebook has.
        /// 
        /// ***********This function must be run from a facebook info box********
        /// 
        /// </summary>
        public void SetupAchievements(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, ObjectDelegate del=null)
        {
            // These early returns happen before the delegate is stored, so the caller gets no
            // callback.
            if (fact == null || repoFact == null || settings == null) return;

            _setupDelegate = del;
            // A bare GameState, with no user or character, only carries the factory, repositories
            // and settings through to the callback.
            GameState gs = new GameState();
            gs.fact = fact;
            gs.repoFact = repoFact;
            gs.settings = settings;

            string fbId = GetFBAppId(settings);
            if (string.IsNullOrEmpty(fbId)) return;
            string fbSecret = GetFBAppSecret(settings);
            if (string.IsNullOrEmpty(fbSecret)) return;

            // Requests an app access token with the client-credentials grant, using the app id and
            // secret for the current Env.
            string url = "https://graph.facebook.com/oauth/access_token?client_id=" + fbId +
                "&client_secret=" + fbSecret +
                "&grant_type=client_credentials";

            IWWWFactory wwwFact = fact.GetInstance<IWWWFactory>();
            IWWW www = wwwFact.GetWWW();
            // The reply arrives later in OnGotAccessToken; this method returns before any
            // achievement work is done.
            www.GetData(gs, url, OnGotAccessToken);
        }

        /// <summary>
        /// Used only doing the one time setup in an img:on_load for email
        /// 
        /// NOTE: This function should never be called without first checking whether the 
        /// call is from a valid facebook page.  Or else the Secret will be leaked.
        /// </summary>
        private void OnGotAccessToken(GameState gs, string result, string uri, Exception e, ClientResultCallback callback)
        {
            // The body must start with "access_token="; anything else, or a transport exception,
            // is reported to the delegate as "BadInput1".
            if (gs == null || string.IsNullOrEmpty(result) ||
                result.IndexOf("access_token=") != 0 || e != null)
            {
                if (_setupDelegate != null)
                {
                    _setupDelegate("BadInput1");
                }
                return;
            }
            string access_token = result.Replace("access_token=", "");

            IGameSettings settings = gs.settings;
            IObjectFactory fact = gs.fact;
            IRepositoryFactory repoFact = gs.repoFact;

            string fbId = GetFBAppId(settings);
            if (string.IsNullOrEmpty(fbId))
            {
                if (_setupDelegate != null)
                {
                    _setupDelegate("No Facebook App Id");
                }
                return;
            }

            // Get the list of game data achievements from the file
            IGameDataService gameDataService = fact.GetInstance<IGameDataService>();
            GameData gameData = gameDataService.GetGameData(fact, repoFact, settings, false );
            if (gameData == null) return;

            if (gameData.AchievementTypes == null)
            {
                // Create
                gameData.AchievementTypes = new List<AchievementType>();
            }

            // A DisplayOrder of 0 defaults to the type's Id, so type 7 with no order gets order 7.
            foreach (AchievementType achievementType in gameData.AchievementTypes)
            {
                if (achievementType.DisplayOrder == 0)
                    achievementType.DisplayOrder = achievementType.Id;
            }

            // Make sure the display orders are all unique
            bool hasConflict = false;
            string at1 = "";
            // Pairwise scan that stops at the first clash; if types 3 and 9 both have order 5, at1
            // becomes "3 and 9". Two entries with the same Id are never compared as a clash.
            foreach (AchievementType achievementType in gameData.AchievementTypes)
            {
                foreach (AchievementType achievementType2 in gameData.AchievementTypes)
                {
                    if (achievementType.Id != achievementType2.Id && achievementType.DisplayOrder == achievementType2.DisplayOrder)
                    {
                        at1 = achievementType.Id + " and " + achievementType2.Id;
                        hasConflict = true;
                        break;
                    }
                }
                if (hasConflict)
                {
                    break;
                }
            }

            // A clash is only reported; the sync still runs, and the delegate is called again with
            // the final report.
            if (hasConflict)
            {
                if (_setupDelegate != null)
                {
                    _setupDelegate("Two achievements have the same order: " + at1);
                }
            }
            string apiResult = "";
            string getListResult = "";
            string achievementUrl = settings.Find(settings.Find("Env") + "AchievementUrl");

            // Delete all existing achievements for this app
            string getStr = "?access_token=" + access_token;
            // Lists the achievements currently registered for the app; on failure the exception is
            // traced and getListResult stays empty, so nothing is deleted.
            HttpWebRequest getRequest = (HttpWebRequest)WebRequest.Create("https://graph.facebook.com/" + fbId + "/achievements" + getStr);

            try
            {
                HttpWebResponse getResponse = (HttpWebResponse)getRequest.GetResponse();
                getListResult = new StreamReader(getResponse.GetResponseStream()).ReadToEnd();
            }
            catch (Exception e1)
            {
                LocalTrace.TraceException(e1, "Get<AchievementType>s");
            }

            var urlsDeleted = "";
            // The JSON reply is split on its "url":" marker instead of being parsed; each piece
            // starts with one URL up to the next quote, and removing backslashes undoes escaped
            // slashes, turning a\/Achievements\/1 into a/Achievements/1.
            foreach (string url1 in getListResult.Split(new string[]{"\"url\":\""}, StringSplitOptions.None))
            {
                // Pieces with no URL before a quote are skipped, and the "Achievements" check
                // below skips everything else that is not an achievement URL, such as the text
                // before the first marker.
                int idx = url1.IndexOf("\"");
                if (idx <= 0)
                {
                    continue;
                }
                var url1Actual = url1.Substring(0, idx);
                url1Actual = url1Actual.Replace("\\", "");
                if (url1Actual.IndexOf("Achievements") < 0)
                {
                    continue;
                }
                // Call the web method
                HttpWebRequest postRequest1 = (HttpWebRequest)WebRequest.Create("https://graph.facebook.com/" + fbId + "/achievements");
                ASCIIEncoding asciiEncoding1 = new ASCIIEncoding();
                string postData1 = "access_token=" + access_token;
                postData1 += "&achievement=" + url1Actual;
                byte[] data1 = asciiEncoding1.GetBytes(postData1);

                // Set the content type of the data being posted.
                postRequest1.Method = "DELETE";
                postRequest1.ContentType = "application/x-www-form-urlencoded";

                // Set the content length of the string being posted.
                postRequest1.ContentLength = data1.Length;
                using (Stream stream = postRequest1.GetRequestStream())
                {
                    stream.Write(data1, 0, data1.Length);
                }
                
                try
                {
                    HttpWebResponse getResponse = (HttpWebResponse)postRequest1.GetResponse();
                    var iii = new StreamReader(getResponse.GetResponseStream()).ReadToEnd();
                    urlsDeleted = urlsDeleted + iii + url1Actual + " -- ";
                }
                catch (Exception e1)
                {
                    LocalTrace.TraceException(e1, "AchievementsGetList2");
                }
            }

            // Add any new ones
            foreach (AchievementType achievementType in gameData.AchievementTypes)
            {
                // The achievement url in the game data
                string achievementUrl1 = achievementType.GetUrl(settings);
                var desiredOrder = achievementType.DisplayOrder;
                // Types without a URL are app-only and are not registered, matching the hasUrl
                // rule in CheckPostAchievement.
                if (string.IsNullOrEmpty(achievementUrl1))
                {
                    continue; 
                }
                string iconUrl = achievementType.GetIconUrl(settings);

                // Call the web method
                HttpWebRequest postRequest1 = (HttpWebRequest)WebRequest.Create("https://graph.facebook.com/" + fbId + "/achievements");
                ASCIIEncoding asciiEncoding1 = new ASCIIEncoding();
                string postData1 = "access_token=" + access_token;
                // Registers each type with its display order and URL; the order must be set before
                // this loop, which the defaulting above ensures.
                postData1 += "&display_order=" + achievementType.DisplayOrder;
                postData1 += "&achievement=" + achievementUrl1;
                byte[] data1 = asciiEncoding1.GetBytes(postData1);

                // Set the content type of the data being posted.
                postRequest1.Method = "POST";
                postRequest1.ContentType = "application/x-www-form-urlencoded";

                // Set the content length of the string being posted.
                postRequest1.ContentLength = data1.Length;
                using (Stream stream = postRequest1.GetRequestStream())
                {
                    stream.Write(data1, 0, data1.Length);
                }
                try
                {
                    HttpWebResponse response1 = (HttpWebResponse)postRequest1.GetResponse();
                    var rr1 = new StreamReader(response1.GetResponseStream()).ReadToEnd();

                    // We are calling a facebook service, no need to log or throw exceptions for facebook errors
                    apiResult += achievementType.Id + " (" + achievementType.NameId + "): " + rr1 + "\n";
                }
                catch (Exception e1)
                {
                    // Failures are collected per type instead of thrown, so one bad achievement
                    // does not stop the rest from being registered.
                    apiResult += e1.Message + "On Id: " + achievementType.Id + "\n";
                }
            }

            // The delegate receives one report line per attempted type, then the field is cleared
            // for the next setup.
            if (_setupDelegate != null)
            {
                _setupDelegate(apiResult);
            }
            _setupDelegate = null;
        }


        /// <summary>
        /// Server-side handler for the client's AddAchievement command; it returns Ok whether or
        /// not the id matched a known achievement.
        /// </summary>
        public virtual Result AddAchievementComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            string achievementId = comm.GetVar("achievementid");
            CheckPostAchievement(gs, achievementId);

            Result ret = new Result();
            ret.Ok = true;
            return ret;
        }

        /// <summary>
        /// True if the game is a web game
        /// </summary>
        public virtual bool IsWebGame(GameState gs)
        {
            // Base answer; derived platform services override it when they run as web games.
            return false;
        }

        /// <summary>
        /// For the given score, run through all achievements and 
        /// see what ones have been gained
        /// </summary>
        public virtual void UpdateAchievementsOnSetScore(GameState gs, int scoreTypeId)
        {
            if (Params.GSBad(gs)) return;
            if (gs.data.AchievementTypes == null) return;
            IScoreService scoreService = gs.fact.GetInstance<IScoreService>();

            ScoreType scoreType = gs.data.Get<ScoreType>(scoreTypeId);
            // An unknown score type, or one without a NameId, cannot be matched to any
            // achievement, so nothing is checked.
            if (scoreType == null) return;
            if (string.IsNullOrEmpty(scoreType.NameId)) return;
                        
            long scoreValue = scoreService.GetScore(gs, scoreType.Id); // How much this player has of the given score
            // A player with no value in this score cannot have reached any threshold tied to it.
            if (scoreValue < 1) return; // No value for this player in the given score

            // Go through all achievement types and get the ones that have
            // a score that matches the given score
            foreach (AchievementType achievementType in gs.data.AchievementTypes)
            {
                // Achievement types name the score they follow by NameId rather than by numeric
                // id.
                if (achievementType.TrackingScoreNameId != scoreType.NameId) continue;

                // The threshold is inclusive: with TrackingScoreQuantity 100, a score of 100 or
                // 150 awards the achievement and 99 does not. Ones already earned are no-ops
                // inside CheckPostAchievement.
                if (achievementType.TrackingScoreQuantity > scoreValue) continue;
                CheckPostAchievement(gs, achievementType.NameId);
            }

        }

        /// <summary>
        /// Post the score that this player has in achievements
        /// and the main score
        /// </summary>
        public virtual void PostScore(GameState gs)
        {
            if (Params.GSBad(gs)) return;
            long score = CalcScore(gs);
            // CalcScore returns 0 when data is missing, so that case also ends here without
            // posting.
            if (score < 1) return; // No score

            PostScoreActual(gs, score);
        }

        /// <summary>
        /// Score = achievements + main score
        /// </summary>
        public virtual long CalcScore(GameState gs)
        {
            // Returns 0 unless user, data, achievement types and character are all present.
            if (gs.user == null || gs.data == null || gs.data.AchievementTypes == null || gs.ch == null) return 0;
            long score = 0;

            if (gs.user.Achievements != null)
            {
                foreach (CompletedAchievement ca in gs.user.Achievements)
                {
                    // Completed ids that no longer match a type in the game data add nothing.
                    AchievementType achievement = gs.data.Get<AchievementType>(ca.Id);
                    if (achievement != null)
                    {
                        score += achievement.Points;
                    }
                }
            }

            if (gs.ch.Achievements != null)
            {
                foreach (CompletedAchievement ca in gs.ch.Achievements)
                {
                    AchievementType achievement = gs.data.Get<AchievementType>(ca.Id);
                    if (achievement != null)
                    {
                        score += achievement.Points;
                    }
                }
            }

            IScoreService scoreService = gs.fact.GetInstance<IScoreService>();
            // Adds the main score to the achievement points; user achievements worth 10 and 20,
            // one character achievement worth 5 and a main score of 100 give 135.
            score += scoreService.GetScore(gs, (int)ScoreTypes.Score);

            return score;
        }



    }
}
