/// <summary>
/// One part of the tutorial, as the tutorial file gives it.
/// </summary>
public class TutorialPartVO
{
}
