/// <summary>
/// Tutorial dialog presentation kinds; None is 0 and the default value.
/// </summary>
public enum TutorialDialogTypeEnum
{
    None,
    Text,
    Button,
    Animation,
    Image,
    Tiny
}
