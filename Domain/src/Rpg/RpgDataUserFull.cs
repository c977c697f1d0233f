/*
 * Rpg variant of DataUserFull that declares no members of its own.
 */
namespace Domain.Rpg
{
    public class RpgDataUserFull : DataUserFull
    {
    }
}
