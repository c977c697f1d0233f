/*
 * Rpg variant of ScreenList that declares no members of its own.
 */
namespace Domain.Rpg
{
    public class RpgScreenList : ScreenList
    {
    }
}
