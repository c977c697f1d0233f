namespace Domain.Guilds {

    /// <summary>
    /// Declares no members. The guild types themselves come from IGuildDataService.GetGuildTypeList.
    /// </summary>
    public class GuildType {
    }
}
