/*
 * Lists every dialog, screen and floater the casual UI knows, each tagged with a UIDialogEnumAttr
 * that carries a boolean. Values are explicit and run from 0 to 57 with no gaps. The flag is true
 * for members 0 to 44 and for 57. It is false for 45 to 56, a block holding the tiny tutorial
 * dialog, PreBooster, HighScore and the floaters.
 */
namespace Com.ElroRia.CasualUI
{
    /// <summary>
    /// Every value is written out, so moving a line renumbers nothing, while changing a number
    /// changes what a stored or transmitted integer maps to; 34, for example, always means QuitApp.
    /// </summary>
    public enum UIDialogEnum
    {
        /// <summary>
        /// The attribute's boolean is the only per-member setting here; reading it back needs
        /// reflection on the enum field, because the integer value alone does not carry it.
        /// </summary>
        [UIDialogEnumAttr( true )]
        GetLivesDialog = 0,
        [UIDialogEnumAttr( true )]
        RewardBoosterDialog = 1,
        [UIDialogEnumAttr( true )]
        FinishEpisodeDialog = 2,
        [UIDialogEnumAttr( true )]
        OfferTimeChallengeRewardDialog = 3,
        [UIDialogEnumAttr( true )]
        UnlockQuestsDialog = 4,
        [UIDialogEnumAttr( true )]
        FirstQuestDialog = 5,
        [UIDialogEnumAttr( true )]
        XPromoJourney = 6,
        [UIDialogEnumAttr( true )]
        SuggestAppRatingDialog = 7,
        [UIDialogEnumAttr( true )]
        ThanksForVotingDialog = 8,
        [UIDialogEnumAttr( true )]
        FriendUpdateDialog = 9,
        [UIDialogEnumAttr( true )]
        OfferBuyCreatureConfirmationDialog = 10,
        [UIDialogEnumAttr( true )]
        OfferTimeChallengeDialog = 11,
        [UIDialogEnumAttr( true )]
        OfferBuyCreatureDialog = 12,
        [UIDialogEnumAttr( true )]
        OfferPpdLivesDialog = 13,
        [UIDialogEnumAttr( true )]
        OfferGlobalPrimePackageDialog = 14,
        [UIDialogEnumAttr( true )]
        StarterPackageDialog = 15,
        [UIDialogEnumAttr( true )]
        OffersGlobalPrimeTimeDialog = 16,
        [UIDialogEnumAttr( true )]
        OffersDiscountDialog = 17,
        [UIDialogEnumAttr( true )]
        UnlockBoosterDialog = 18,
        [UIDialogEnumAttr( true )]
        FriendGateDialog = 19,
        [UIDialogEnumAttr( true )]
        DownloadScreen = 20,
        [UIDialogEnumAttr( true )]
        StartLevelDialog = 21,
        [UIDialogEnumAttr( true )]
        FacebookFriendsDialog = 22,
        [UIDialogEnumAttr( true )]
        CreatureInventory = 23,
        [UIDialogEnumAttr( true )]
        WinLevelDialog = 24,
        [UIDialogEnumAttr( true )]
        LoseLevelDialog = 25,
        [UIDialogEnumAttr( true )]
        BoosterPurchaseDialog = 26,
        [UIDialogEnumAttr( true )]
        BoosterPurchaseSimplepackageDialog = 27,
        [UIDialogEnumAttr( true )]
        UnlockCreatureDialog = 28,
        [UIDialogEnumAttr( true )]
        GameSettingsDialog = 29,
        [UIDialogEnumAttr( true )]
        CreatureSelectionDialog = 30,
        [UIDialogEnumAttr( true )]
        RecommendBoosterDialog = 31,
        /// <summary>
        /// QuitLevel (32) and QuitLevelFloater (49) are separate members, and their attribute flags
        /// are opposite.
        /// </summary>
        [UIDialogEnumAttr( true )]
        QuitLevel = 32,
        [UIDialogEnumAttr( true )]
        UpdateDialog = 33,
        [UIDialogEnumAttr( true )]
        QuitApp = 34,
        [UIDialogEnumAttr( true )]
        ErrorDialog = 35,
        [UIDialogEnumAttr( true )]
        ConnectionLostDialog = 36,
        [UIDialogEnumAttr( true )]
        FacebookGiftConfirmDialog = 37,
        [UIDialogEnumAttr( true )]
        FacebookConnectionDialog = 38,
        [UIDialogEnumAttr( true )]
        PaymentResultDialog = 39,
        [UIDialogEnumAttr( true )]
        HardCurrencyShopDialog = 40,
        [UIDialogEnumAttr( true )]
        AndroidReadWritePermissionDialog = 41,
        [UIDialogEnumAttr( true )]
        TutorialWithAnimDialog = 42,
        [UIDialogEnumAttr( true )]
        TutorialWithBtnDialog = 43,
        [UIDialogEnumAttr( true )]
        TutorialWithTextDialog = 44,
        /// <summary>
        /// First member with false; every member down to ShufflingFloater at 56 keeps false.
        /// </summary>
        [UIDialogEnumAttr( false )]
        TutorialWithTextTinyDialog = 45,
        [UIDialogEnumAttr( false )]
        PreBooster = 46,
        [UIDialogEnumAttr( false )]
        HighScore = 47,
        [UIDialogEnumAttr( false )]
        ModeLevelFloater = 48,
        [UIDialogEnumAttr( false )]
        QuitLevelFloater = 49,
        [UIDialogEnumAttr( false )]
        OutOfMovesFloater = 50,
        [UIDialogEnumAttr( false )]
        HardCurrencyFloater = 51,
        [UIDialogEnumAttr( false )]
        GoodMoveFloater = 52,
        [UIDialogEnumAttr( false )]
        LastHurrayFloater = 53,
        [UIDialogEnumAttr( false )]
        StarStorageFloater = 54,
        [UIDialogEnumAttr( false )]
        LockFloater = 55,
        [UIDialogEnumAttr( false )]
        ShufflingFloater = 56,
        /// <summary>
        /// Back to true after the false block, and appended at 57 after the floaters, so no earlier
        /// value moves.
        /// </summary>
        [UIDialogEnumAttr( true )]
        EvolveCreatureDialog = 57,
    }
}
