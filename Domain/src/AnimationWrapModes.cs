/*
 * Holds the two wrap-mode names, Once and Loop, as strings.
 */
namespace Domain
{
    public class AnimationWrapModes
    {
        public const string Once = "Once";
        public const string Loop = "Loop";
    }
}
