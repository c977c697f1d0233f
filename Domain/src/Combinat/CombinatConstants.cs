/*
 * Constant tables for Combinat: action names as strings and piece kinds as ints, with None as
 * zero.
 */
namespace Domain.Combinat
{
    public class CombinatActions
    {
        public const string Attack = "ActionAttack";
        public const string Combine = "ActionCombine";
        public const string Delete = "ActionDelete";
        public const string Split = "ActionSplit";
    }

    public class CombinatPieceTypes
    {
        public const int None = 0;
        public const int Army = 1;
        public const int Tower = 2;
        public const int SAM = 3;
        public const int Plane = 4;
        public const int Stash = 5;
    }

}
