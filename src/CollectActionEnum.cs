/// <summary>
/// Actions through which something is collected. None is the zero default.
/// </summary>
public enum CollectActionEnum
{
	None,
	Match,
	Activate,
	Combo,
	Destroy,
	Find,
	Reveal
}
