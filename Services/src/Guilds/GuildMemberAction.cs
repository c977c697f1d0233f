using System;

namespace Services.Guilds
{
    /// <summary>
    /// The member actions of a guild tier, as bits of GuildTier.Flags: the same bits as
    /// GuildActionsList's AddPlayers and RemovePlayers.
    /// </summary>
    [Flags]
    public enum GuildMemberAction
    {
        AdmitNewMember = GuildActionsList.AddPlayers,
        RemoveMember = GuildActionsList.RemovePlayers
    }
}
