/// <summary>
/// An open graph object that a shared story refers to.
/// </summary>
public class OpenGraphObjectVO
{
}
