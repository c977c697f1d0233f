/*
 * Collects the command and result names as string constants, in alphabetical order, so a sender
 * and the handler keyed by a result share one spelling; the class holds no state.
 */
namespace Common
{
    /// <summary>
    /// Command and result names. Each value is its constant's name, the name a command is sent
    /// under and a result handler is keyed by.
    /// </summary>
    public class ECommand
    {
        /// <summary>
        /// Because these are const, each value is compiled into every assembly that reads it, so
        /// renaming one means rebuilding those assemblies too, not just this one.
        /// </summary>
        public const string AcceptGameRequest = "AcceptGameRequest";
        public const string AddAchievement = "AddAchievement";
        public const string AddCurrency = "AddCurrency";
        public const string AddFriend = "AddFriend";
        public const string AddNotification = "AddNotification";
        public const string AddPlayerActionLog = "AddPlayerActionLog";
        public const string AddUserMonetizationItem = "AddUserMonetizationItem";
        public const string BuyMonetizationItem = "BuyMonetizationItem";
        public const string CheckDailyBonus = "CheckDailyBonus";
        public const string ConfirmPurchase = "ConfirmPurchase";
        public const string CreateChar = "CreateChar";
        public const string FindOpponent = "FindOpponent";
        public const string FinishTutorial = "FinishTutorial";
        public const string ForgotPassword = "ForgotPassword";
        public const string LoadCompletedAppRequests = "LoadCompletedAppRequests";
        public const string Login = "Login";
        public const string LoginFacebook = "LoginFacebook";
        public const string NeedToUpgrade = "NeedToUpgrade";
        /// <summary>
        /// FindOpponent and OnFindOpponent, like ShowMessage and OnShowMessage, are distinct
        /// values, so any code comparing names tells each pair apart.
        /// </summary>
        public const string OnDeleteGameRequest = "OnDeleteGameRequest";
        public const string OnFindOpponent = "OnFindOpponent";
        public const string OnShowMessage = "OnShowMessage";
        public const string Ping = "Ping";
        public const string RedeemCode = "RedeemCode";
        public const string RemoveNotification = "RemoveNotification";
        public const string ShowLog = "ShowLog";
        public const string ShowMessage = "ShowMessage";
        public const string ShowOverlayMessage = "ShowOverlayMessage";
        public const string SignUp = "SignUp";
        public const string StartTutorial = "StartTutorial";
        public const string TakeTurn = "TakeTurn";
        public const string UpdateFriends = "UpdateFriends";
        public const string UpdateItem = "UpdateItem";
        public const string UpdateRequestList = "UpdateRequestList";
        public const string UpdateTile = "UpdateTile";
        /// <summary>
        /// A new name goes in alphabetical order with a value equal to its constant's name, as
        /// every entry here has.
        /// </summary>
        public const string VerifyFacebookPayment = "VerifyFacebookPayment";
    }
}
