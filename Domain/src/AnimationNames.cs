/*
 * Maps animation identifiers to the clip name strings used for idle, grazing, attack and gait
 * animations, from walk up to gallop.
 */
namespace Domain
{
    public class AnimationNames
    {
        public const string Look_Left = "idle_look_left";
        public const string Look_Right = "idle_look_right";
        public const string Swat_Fly = "swat_fly";
        public const string Shake_Head = "shake_head";
        public const string Walk_Graze = "walk_graze";
        public const string Idle = "idle";
        public const string Run = "run";
        public const string Attack = "attack";
        public const string Walk = "walk";
        public const string Trot = "trot";
        public const string Canter = "canter";
        public const string Gallop = "gallop";
    }
}
