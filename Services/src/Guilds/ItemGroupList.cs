using Domain;

namespace Services.Guilds
{
    /// <summary>
    /// The entity type the guild services log currency changes against: paying for a guild and
    /// moving money in and out of its vault count as the guild (EntityType.Guild).
    /// </summary>
    public enum ItemGroupList
    {
        BankThing = EntityType.Guild
    }
}
