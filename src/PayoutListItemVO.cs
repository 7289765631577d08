/// <summary>
/// A row of a package's content in an offer dialog.
/// </summary>
public class PayoutListItemVO
{
}
