/*
 * Names the game's screens as string constants, each spelled exactly like its constant, so screens
 * are identified by plain strings. The constants are grouped loosely by purpose. Menus and dialogs
 * come first, then in-game panels, then screens for guilds, players, events and animals, most of
 * which share a prefix.
 */
namespace Domain {

	public class ScreenList {
		/// <summary>
		/// None is the literal string None rather than null or an empty string, so it compares
		/// unequal to both.
		/// </summary>
		public const string None = "None";
		public const string Achievements = "Achievements";
		public const string AchievementPopup = "AchievementPopup";
		public const string Credits = "Credits";
		public const string CurrentGames = "CurrentGames";
		public const string EndGameSocial = "EndGameSocial";
		public const string Friends = "Friends";
		public const string Game = "Game";
		public const string GameRequests = "GameRequests";
		public const string Help = "Help";
		public const string HUD = "HUD";
		public const string Options = "Options";
		public const string Loading = "Loading";
		public const string Login = "Login";
		public const string MainMenu = "MainMenu";
		/// <summary>
		/// Message and MessageBox further down are distinct strings and name different screens.
		/// </summary>
		public const string Message = "Message";
		public const string Monetization = "Monetization";
		public const string NewGame = "NewGame";
		public const string LoadGame = "LoadGame";
		public const string PickSkin = "PickSkin";
		public const string PrivacyPolicy = "PrivacyPolicy";
		public const string SecondaryMenu = "SecondaryMenu";
		/// <summary>
		/// Shop and Store are separate identifiers with different values.
		/// </summary>
		public const string Shop = "Shop";
		public const string SignUp = "SignUp";
		public const string Store = "Store";
		public const string Social = "Social";
		public const string Tutorial = "Tutorial";
		public const string Upgrade = "Upgrade";
		public const string MessageBox = "MessageBox";
		public const string ZoneMap = "ZoneMap";
		public const string ChatLog = "ChatLog";
		public const string Inventory = "Inventory";
		/// <summary>
		/// Guild screens share the Guild prefix, but GuildAnimals is listed last, after the animal
		/// screens.
		/// </summary>
		public const string GuildSearch = "GuildSearch";
		public const string GuildList = "GuildList";
		public const string GuildShow = "GuildShow";
		public const string GuildCreate = "GuildCreate";
		public const string GuildMembers = "GuildMembers";
		public const string GuildApply = "GuildApply";
		public const string GuildInvite = "GuildInvite";
		public const string GuildApplications = "GuildApplications";
		public const string PlayerLog = "PlayerLog";
		public const string PlayerSearch = "PlayerSearch";
		public const string PlayerList = "PlayerList";
		public const string PlayerShow = "PlayerShow";
		public const string PlayerSkillTree = "PlayerSkillTree";
		public const string EventSearch = "EventSearch";
		public const string EventList = "EventList";
		public const string EventShow = "EventShow";
		public const string EventCreate = "EventCreate";
		public const string EventEnter = "EventEnter";
		public const string EventEntries = "EventEntries";
		/// <summary>
		/// Animal screens mostly share the Animal prefix, though NameAnimal puts the word at the
		/// end.
		/// </summary>
		public const string AnimalBreed = "AnimalBreed";
		public const string AnimalSearch = "AnimalSearch";
		public const string AnimalList = "AnimalList";
		public const string AnimalShow = "AnimalShow";
		public const string AnimalEvents = "AnimalEvents";
		public const string AnimalSell = "AnimalSell";
		public const string AnimalRelease = "AnimalRelease";
		public const string NameAnimal = "NameAnimal";
		/// <summary>
		/// BuyFoundies and TakeTurn stand apart from the prefixed groups around them.
		/// </summary>
		public const string BuyFoundies = "BuyFoundies";
		public const string TakeTurn = "TakeTurn";
		public const string GuildAnimals = "GuildAnimals";
	}

}
