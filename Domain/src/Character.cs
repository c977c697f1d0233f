/*
 * Holds a user's character as plain serializable state: identity and owner, level and version, and
 * collections of progress such as achievements, currencies, scores, purchases, skins, tutorials,
 * current games, requests and notifications. It has no behavior beyond the constructor, which
 * gives each list property its own new instance. GlobalRewardsGiven is the one collection-like
 * property the constructor does not set, so it stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    /// <summary>
    /// A user's character, the base of each game's own character class. The lists start empty.
    /// </summary>
    [Serializable]
    public class Character : IStringId, IBackupFile
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public DateTime LastBackupTime { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
        public int Version { get; set; }
        public MapList Maps { get; set; }
        public IList<CompletedAchievement> Achievements { get; set; }
        public IList<CharacterCurrency> Currencies { get; set; }
        public IList<MessageSeen> MessagesSeen { get; set; }
        public IList<EntityStorage> Items { get; set; }
        public IList<EntityStorage> Tiles { get; set; }
        public IList<CharacterScore> Scores { get; set; }
        public IList<CharacterShopItem> ShopItemsBought { get; set; }
        public IList<CharacterSkin> Skins { get; set; }
        public IList<CharacterTutorial> Tutorials { get; set; }
        /// <summary>
        /// A plain number with no check against Skins; a new character starts at 0.
        /// </summary>
        public int CurrentSkinId { get; set; }
        public DateTime LastPvEWin { get; set; }
        public IList<BaseGameStub> CurrentGames { get; set; }
        public IList<GameRequest> Requests { get; set; }
        public BitList GlobalRewardsGiven { get; set; }
        public IList<CharacterNotification> CharacterNotifications { get; set; }

        /// <summary>
        /// Every setter is public, so any list can later be replaced, even with null.
        /// </summary>
        public Character()
        {
            Maps = new MapList();
            Achievements = new List<CompletedAchievement>();
            Currencies = new List<CharacterCurrency>();
            MessagesSeen = new List<MessageSeen>();
            Items = new List<EntityStorage>();
            Tiles = new List<EntityStorage>();
            Scores = new List<CharacterScore>();
            ShopItemsBought = new List<CharacterShopItem>();
            Skins = new List<CharacterSkin>();
            Tutorials = new List<CharacterTutorial>();
            CurrentGames = new List<BaseGameStub>();
            Requests = new List<GameRequest>();
            CharacterNotifications = new List<CharacterNotification>();
        }
    }
}
