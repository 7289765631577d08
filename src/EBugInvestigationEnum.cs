/// <summary>
/// Tags for bug investigation cases; members take implicit values 0 to 5.
/// </summary>
public enum EBugInvestigationEnum
{
	FacebookLoginFailedSaveCredentials,
	BoardInputEntityNull,
	BoardCreatureNullException,
	LoseLevelDialogCreatureException,
	NullReferenceInGetCurrencyShopContentVo,
	NullReferenceInHandleMapBounds,
}
