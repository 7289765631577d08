/*
 * Holds the string names of UI layers, dialogs and floaters as fields of one class, so code can
 * refer to a name by field instead of repeating the literal. The class has no methods or mutable
 * state, and each field is assigned once when the type is initialized.
 */
namespace Com.ElroRia.CasualUI
{
    /// <summary>
    /// The fields are static readonly rather than const, so their values are read at run time.
    /// Other assemblies see an edited value without recompiling, but these fields cannot be used as
    /// switch case labels, attribute arguments or default parameter values.
    /// </summary>
    public class UIDialogConstants
    {
        /// <summary>
        /// Editing a value changes the string every reader gets, while renaming a field leaves it
        /// unchanged; for example, BANKS_FOLATERS_LAYER holds "BankFloaters".
        /// </summary>
        public static readonly string SCORE_FLOATERS_LAYER = "ScoreFloaters";
        public static readonly string FLOATERS_LAYER = "Floaters";
        public static readonly string TUTORIAL_LAYER = "Tutorial";
        public static readonly string DIALOGS_LAYER = "Dialogs";
        public static readonly string NOTIFICATIONS_LAYER = "Notifications";
        public static readonly string BANKS_FOLATERS_LAYER = "BankFloaters";
        public static readonly string LOADING_LAYER = "Loading";

		/// <summary>
		/// Most dialog values end in "Dialog", but CREATURE_INVENTORY, QUIT_APP and QUIT_LEVEL do
		/// not, so a value cannot be built by appending a suffix.
		/// </summary>
		public static readonly string START_LEVEL = "StartLevelDialog";
        public static readonly string FRIEND_GATE = "FriendGateDialog";
        public static readonly string WIN_LEVEL = "WinLevelDialog";
        public static readonly string LOSE_LEVEL = "LoseLevelDialog";
        public static readonly string GET_LIVES = "GetLivesDialog";
        public static readonly string MANDATORY_UPDATE = "UpdateDialog";
        public static readonly string BOOSTER_PURCHASE = "BoosterPurchaseDialog";
        public static readonly string UNLOCK_CREATURE = "UnlockCreatureDialog";
        public static readonly string FACEBOOK_FRIENDS = "FacebookFriendsDialog";
        public static readonly string FRIEND_UPDATE = "FriendUpdateDialog";
        public static readonly string NO_SERVER_CONNECTION = "ConnectionLostDialog";
        public static readonly string GAME_SETTINGS = "GameSettingsDialog";
        public static readonly string NO_FACEBOOK_CONNECTION = "FacebookConnectionDialog";
        public static readonly string FINISH_EPISODE = "FinishEpisodeDialog";
        public static readonly string SUGGEST_APP_RATING = "SuggestAppRatingDialog";
        public static readonly string THANKS_FOR_VOTING = "ThanksForVotingDialog";
        public static readonly string HARD_CURRENCY_SHOP = "HardCurrencyShopDialog";
        public static readonly string OFFERS_STARTER_PACKAGE = "StarterPackageDialog";
        public static readonly string OFFERS_DISCOUNT = "OffersDiscountDialog";
        public static readonly string PAYMENT_RESULT = "PaymentResultDialog";
		public static readonly string TUTORIAL_WITH_ANIM = "TutorialWithAnimDialog";
		public static readonly string TUTORIAL_WITH_BTN = "TutorialWithBtnDialog";
		public static readonly string TUTORIAL_WITH_TEXT = "TutorialWithTextDialog";
		public static readonly string CREATURE_INVENTORY = "CreatureInventory";
		public static readonly string CREATURE_SELECTION = "CreatureSelectionDialog";
		public static readonly string EVOLVE_CREATURE = "EvolveCreatureDialog";
		public static readonly string ERROR = "ErrorDialog";
		public static readonly string QUIT_APP = "QuitApp";
		/// <summary>
		/// Differs from QUIT_LEVEL_FLOATER, which holds "QuitLevelFloater", so the two never
		/// compare equal.
		/// </summary>
		public static readonly string QUIT_LEVEL = "QuitLevel";
		public static readonly string FACEBOOK_GIFT_CONFIRM = "FacebookGiftConfirmDialog";


        // Floaters section
        public static readonly string START_LEVEL_FLOATER = "StartLevelFloater";
        /// <summary>
        /// Each floater value is its field name in PascalCase followed by "Floater", as
        /// "WinLevelFloater" here.
        /// </summary>
        public static readonly string WIN_LEVEL_FLOATER = "WinLevelFloater";
        public static readonly string QUIT_LEVEL_FLOATER = "QuitLevelFloater";
        public static readonly string OUT_OF_MOVES_FLOATER = "OutOfMovesFloater";
        public static readonly string HARD_CURRENCY_FLOATER = "HardCurrencyFloater";
        public static readonly string GOOD_MOVE_FLOATER = "GoodMoveFloater";
        public static readonly string LAST_HURRAY_FLOATER = "LastHurrayFloater";
        public static readonly string STAR_STORAGE_FLOATER = "StarStorageFloater";
        public static readonly string LOCK_FLOATER = "LockFloater";
        public static readonly string SHUFFLING_FLOATER = "ShufflingFloater";
    }
}
