/*
 * Defines localisation keys and registers their default English text, along with overlay name
 * constants and a width and height pair. Local serves two roles: its constants name the text keys,
 * and its instances are the entries stored in GameData.Locals, each holding a lower-cased Key with
 * English and French text. SetupForGame calls AddLocal once per key. AddLocal appends an entry
 * only when no existing entry has the same key ignoring case, so text already in the list is kept,
 * and repeating the setup on the same data adds nothing.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    public class Local
    {
        //@ My Translations
        public const string EN = "EN";
        /// <summary>
        /// EN and FR are not registered by SetupForGame; they sit beside the text keys as plain
        /// language codes.
        /// </summary>
        public const string FR = "FR";


        public const string GameName = "GameName";
        public const string MoneyName = "MoneyName";
        public const string NotOldEnough = "NotOldEnough";
        public const string TokenName = "TokenName";
        public const string GetMoney = "GetMoney";
        public const string NextGame = "NextGame";
        public const string PrevGame = "PrevGame";
        public const string Achievements = "Achievements";
        /// <summary>
        /// Some constant values contain spaces or whole sentences; AddLocal uses that value,
        /// lower-cased, as the stored key, e.g. "log in".
        /// </summary>
        public const string LogIn = "Log In";
        public const string SignUp = "Sign Up";
        public const string PlayLocally = "Play Locally";
        public const string PrivacyPolicy = "PrivacyPolicy";
        public const string CapOr = "CapOr";

        public const string Email = "Email";
        public const string Password = "Password";
        public const string IAmOldEnough = "I am at least 13 years old.";
        public const string ScreenName = "ScreenName";
        public const string Players = "Players";
        public const string Invite = "Invite";
        public const string CurrentGames = "CurrentGames";
        public const string MainMenu = "MainMenu";
        public const string PickYourSkin = "PickYourSkin";
        public const string Credits = "Credits";
        public const string GameRequests = "GameRequests";
        public const string GetMoreCoins = "GetMoreCoins";
        public const string ShopTitle = "ShopTitle";
        public const string OptionsAndHelp = "OptionsAndHelp";
        public const string OnlineGamesPlayers = "OnlineGamesPlayers";
        public const string NewGame = "NewGame";
        public const string Help = "Help";
        public const string Message = "Message";
        public const string Messages = "Messages";
        public const string Website = "Website";
        public const string FacebookPage = "FacebookPage";

        public const string Ok = "Ok";
        public const string Cancel = "Cancel";
        public const string Yes = "Yes";
        public const string No = "No";
        public const string PrivacyPolicyOnWebsite = "PrivacyPolicyOnWebsite";
        public const string FindOpponent = "FindOpponent";
        public const string ChallengeFriend = "ChallengeFriend";
        public const string PlayHotseat = "PlayHotseat";
        public const string OneAI = "OneAI";
        public const string TwoAI = "TwoAI";
        public const string ThreeAI = "ThreeAI";
        public const string ReplayTutorial = "ReplayTutorial";
        public const string Tutorial = "Tutorial";
        public const string StartNewGame = "StartNewGame";
        public const string Logout = "Logout";
        public const string YouWon = "YouWon";
        public const string YouLost = "YouLost";
        public const string ShareWithFriends = "ShareWithFriends";
        public const string LikeOnFacebook = "LikeOnFacebook";
        public const string InviteFriends = "InviteFriends";
        public const string Options = "Options";
        public const string Name = "Name";
        public const string Online = "Online";
        public const string Offline = "Offline";
        public const string NotLoggedIn = "NotLoggedIn";
        public const string ContactUs = "ContactUs";
        public const string Buy = "Buy";
        public const string Sell = "Sell";
        public const string Upgrade = "Upgrade";
        public const string Decline = "Decline";
        public const string Accept = "Accept";
        public const string View = "View";
        public const string Resign = "Resign";
        public const string Turn = "Turn";
        public const string Remove = "Remove";
        public const string Add = "Add";
        public const string GameIsOver = "GameIsOver";
        public const string Team = "Team";
        public const string You = "You";
        public const string Vs = "Vs";
        public const string Winner = "Winner";
        public const string Loser = "Loser";
        public const string YourTurn = "YourTurn";
        public const string Play = "Play";
        public const string AnOpponent = "AnOpponent";

        /// <summary>
        /// Registers one English default per key in the order listed; an entry whose key is already
        /// in data.Locals keeps its existing text.
        /// </summary>
        public static void SetupForGame(GameData data)
        {
            AddLocal(data, AnOpponent, "an Opponent");
            // Where the text argument is the constant itself, the English text equals the key's
            // original casing, e.g. key "play" with text "Play".
            AddLocal(data, Play, Play);
            AddLocal(data, YourTurn, "Your Turn");
            AddLocal(data, Winner, Winner);
            AddLocal(data, Loser, Loser);
            AddLocal(data, Vs, "vs");
            AddLocal(data, You, You);
            AddLocal(data, Team, Team);
            AddLocal(data, GameIsOver, "Game Is Over");
            AddLocal(data, View, View);
            AddLocal(data, Resign, Resign);
            AddLocal(data, Turn, Turn);
            AddLocal(data, Remove, Remove);
            AddLocal(data, Add, Add);
            AddLocal(data, Decline, Decline);
            AddLocal(data, Accept, Accept);
            AddLocal(data, Buy, Buy);
            AddLocal(data, Sell, Sell);
            AddLocal(data, Upgrade, Upgrade);
            AddLocal(data, CurrentGames, "Current Games");
            AddLocal(data, ContactUs, "Contact Us");
            AddLocal(data, NotLoggedIn, "Not Logged In");
            AddLocal(data, Online, Online);
            AddLocal(data, Offline, Offline);
            AddLocal(data, Options, Options);
            AddLocal(data, Name, Name);
            AddLocal(data, InviteFriends, "Invite Friends");
            AddLocal(data, YouWon, "You Won");
            AddLocal(data, YouLost, "You Lost");
            AddLocal(data, ShareWithFriends, "Share With Friends");
            AddLocal(data, LikeOnFacebook, "Like Us On Facebook");
            AddLocal(data, Logout, Logout);
            AddLocal(data, StartNewGame, "Start a New Game");
            AddLocal(data, ReplayTutorial, "Replay the Tutorial");
            AddLocal(data, Local.Tutorial, Local.Tutorial);
            AddLocal(data, OneAI, "1 Computer Opponent");
            AddLocal(data, TwoAI, "2 Computer Opponents");
            AddLocal(data, ThreeAI, "3 Computer Opponents");
            AddLocal(data, PlayHotseat, "Hotseat vs. Friend");
            AddLocal(data, ChallengeFriend, "Online vs. Friend");
            AddLocal(data, FindOpponent, "Find Opponent");

            AddLocal(data, PrivacyPolicyOnWebsite, "Privacy Policy On Website");
            AddLocal(data, Ok, Ok);
            AddLocal(data, Cancel, Cancel);
            AddLocal(data, Yes, Yes);
            AddLocal(data, No, No);
            AddLocal(data, Website, Website);
            AddLocal(data, FacebookPage, "Facebook Page");
            AddLocal(data, Message, Message);
            AddLocal(data, Messages, Messages);
            AddLocal(data, Help, Help);
            AddLocal(data, NewGame, "New Game");
            AddLocal(data, OnlineGamesPlayers, "Online Games/Players");
            AddLocal(data, OptionsAndHelp, "Options and Help");
            AddLocal(data, ShopTitle, "The Shop");
            AddLocal(data, GetMoreCoins, "Get More Coins");
            AddLocal(data, GameRequests, "Game Requests");
            AddLocal(data, Credits, Credits);
            AddLocal(data, PickYourSkin, "Pick Your SKin");
            AddLocal(data, MainMenu, "Main Menu");
            AddLocal(data, Players, Players);
            AddLocal(data, Invite, Invite);
            AddLocal(data, ScreenName, "Screen Name");
            // The key and the text are the same sentence; the stored key is lower-cased while the
            // text keeps its capitals.
            AddLocal(data, IAmOldEnough, IAmOldEnough);
            AddLocal(data, PrivacyPolicy, "Privacy Policy");
            AddLocal(data, NotOldEnough, "You must be at least 13 years old to play.");
            AddLocal(data, MoneyName, "Rumble Rewards");
            AddLocal(data, TokenName, "Tokens");
            AddLocal(data, GameName, "Super Cute Animal Rumble");
            // The "@1" marker is stored literally; this class performs no substitution.
            AddLocal(data, GetMoney, "Get @1");
            AddLocal(data, NextGame, "Next Game");
            AddLocal(data, PrevGame, "Prev Game");
            AddLocal(data, Achievements, Achievements);
            AddLocal(data, LogIn, LogIn);
            AddLocal(data, SignUp, SignUp);
            AddLocal(data, PlayLocally, PlayLocally);

            AddLocal(data, CapOr, "OR");
            AddLocal(data, Email, Email);
            AddLocal(data, Password, Password);
        }

        /// <summary>
        /// A null data makes this a no-op, and a null Locals list is created before searching. The
        /// key must be non-null, because it is lower-cased both for comparison and for storage.
        /// </summary>
        protected static void AddLocal(GameData data, string key, string val)
        {
            if (data == null)
                return;

            if (data.Locals == null)
            {
                data.Locals = new List<Local>();
            }

            foreach (var cur in data.Locals)
            {
                // Entries with a null Key are skipped, so they can neither match nor block a new
                // key.
                if (cur.Key == null)
                    continue;

                // The comparison is case-insensitive, so "Play" and "play" count as the same key,
                // and the first entry registered wins.
                if (cur.Key.ToLower() == key.ToLower())
                    return; 
            }

            Local loc = new Local();
            // The key is stored lower-cased, so lookups against Locals must also use lower case.
            loc.Key = key.ToLower();
            // Only English text is filled in here; FRDescription keeps the empty string from the
            // constructor.
            loc.ENDescription = val;
            data.Locals.Add(loc);
        }

        public string Key { get; set; }
        public string ENDescription { get; set; }
        public string FRDescription { get; set; }

        /// <summary>
        /// All three strings start empty rather than null.
        /// </summary>
        public Local()
        {
            Key = "";
            ENDescription = "";
            FRDescription = "";
        }
    }

    /// <summary>
    /// Overlay identifiers as plain strings; a few match Local key values, such as "MainMenu" and
    /// "Help", but the two sets are independent.
    /// </summary>
    public class OverlayConstants
    {
        public const string None = "None";
        public const string AppStore = "AppStore";
        public const string BaseView = "BaseView";
        public const string BigFadeMessage = "BigFadeMessage";
        public const string Credits = "Credits";
        public const string FadeMessage = "FadeMessage";
        public const string FriendList = "FriendList";
        public const string FriendsAndGames = "FriendsAndGames";
        public const string GameList = "GameList";
        public const string Help = "Help";
        public const string MainMenu = "MainMenu";
        public const string Message = "Message";
        public const string NewGame = "NewGame";
        public const string Options = "Options";
        public const string OptionsAndHelp = "OptionsAndHelp";
        public const string PickSkin = "PickSkin";
        public const string RequestList = "RequestList";
        public const string Shop = "Shop";
        public const string TutorialMessage = "TutorialMessage";
        public const string UpgradeMessage = "UpgradeMessage";
    }

    /// <summary>
    /// A serializable float width and height pair; both default to 0.
    /// </summary>
    [Serializable]
    public class MySize
    {
        public float Width { get; set; }
        public float Height { get; set; }

        public MySize()
        {
        }
    }

}
