/*
 * Rpg variant of DataUser that declares no members of its own.
 */
namespace Domain.Rpg
{
    public class RpgDataUser : DataUser
    {
    }
}
