/*
 * Declares SettingsNames as a class with no members.
 */
namespace Domain
{
    public class SettingsNames
    {
    }
}
