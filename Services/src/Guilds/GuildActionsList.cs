using System;

namespace Services.Guilds
{
    /// <summary>
    /// The actions a guild tier may allow, as bits of GuildTier.Flags. The founder's tier has
    /// Flags -1, which allows every action.
    /// </summary>
    [Flags]
    public enum GuildActionsList
    {
        AddPlayers = 1,
        RemovePlayers = 2,
        DepositMoney = 4,
        WithdrawMoney = 8,
        EditGuild = 16
    }
}
