/*
 * These are the enumerators for the breadcrumb entries in the currently default bugsnag client.
*/
public enum EBugsnagBreadcrumbs
{
	/*========================================
	 ================General==================
	 =========================================*/
	StartLevelButtonWasClicked,
	/// <summary>
	/// Members have no explicit values, so inserting one shifts the numbers of every later entry.
	/// </summary>
	LoadingLevel,
	StartedSceneLoading,
	FinishedSceneLoading,

	/*========================================
	 =================UI-Flow=================
	 =========================================*/

	//Logging for: Welcome
	WelcomeScreenButtonWasClicked,
	/// <summary>
	/// Entries are grouped by screen; add new ones at the end of their group to keep the list
	/// readable.
	/// </summary>
	WelcomeScreenFacebookButtonWasClicked,

	//Logging for: LevelMapView
	LevelMapBuyMoreLivesButtonWasClicked,
	LevelMapShopButtonWasClicked,
	LevelMapBuyCreatureInventoryButtonWasClicked,

	//Log for: LevelMapView -> MessageCenter
	LevelMapQuestTabClicked,
	LevelMapMessageCenterTabClicked,
	LevelMapInviteFriendsButtonClicked,
	LevelMapSettingsTabClicked,
	MessageCenterFbConnectButtonClicked,
	MessageCenterAcceptAllButtonClicked,
	/// <summary>
	/// Quest claims are logged under the message center group because the quest tab lives there.
	/// </summary>
	QuestClaimedButtonClicked,

	//Logging for: LevelMapView -> BuyLivesDialog
	BuyLivesButtonClicked,

	//Logging for: LevelMapView -> AskForLivesManager
	AskForLifeButtonClicked,

	//Logging for: LevelMapView -> ShopDialog
	ShopBuyPackageClicked,
	ShopCloseButtonClicked,

	//Logging for: LevelMapView -> StartLevelView(-> HighScoreView)
	HighScoreFbConnectButtonClicked,
	HighScoreInviteFriendsButtonClicked,
	ChangeLittleButtonWasClicked,
	BoosterShopButtonWasClicked,
	BuyBoosterButtonWasClicked,

	/*========================================
	 =================Ingame==================
	 =========================================*/
	//Logging for: PlayLevelControlView
	BoardSettingsButtonWasClicked,
	/// <summary>
	/// Activation and deactivation are separate entries so a breadcrumb trail shows whether a
	/// booster was cancelled before use.
	/// </summary>
	BoosterActivated,
	BoosterDeactivated,
	PlayerUsedBooster,

	//Logging for: Offer Discount
	ClickedGlobalPrimePackageBuyButton,
	/// <summary>
	/// Offer purchase clicks, one entry per offer dialog, so crash trails show which offer was
	/// being bought.
	/// </summary>
	ClickedOfferBuyCreatureButton,
	ClickedOfferDiscountBuyButton,
	ClickedGlobalPrimeTimeBuyButton,
	ClickedPpdLivesBuyButton,
	ClickedStarterPackageBuyButton,
	ClickedTimeChallengeOkButton,
}
