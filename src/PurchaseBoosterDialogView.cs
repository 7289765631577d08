/// <summary>
/// The booster purchase dialog's view; only the kinds of booster whose image it shows are written here.
/// </summary>
public class PurchaseBoosterDialogView
{
	public enum BoosterType
	{
		Hammer,
		Cross,
		ColorEater,
		ExtraMoves
	}
}
