/// <summary>
/// Plain data holder for a cutout's position, size and shape flags.
/// </summary>
public class TutorialCutoutVO
{
    public float X;
    public float Y;
    public bool IsEllipse;
    public bool UsePixelsPosition;
    public float Width;
    public float Height;
}
