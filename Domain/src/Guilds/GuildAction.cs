/*
 * Empty class with no fields, properties or methods of its own.
 */
namespace Domain.Guilds {

    public class GuildAction {
    }
}
