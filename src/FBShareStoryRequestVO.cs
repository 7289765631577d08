/// <summary>
/// A story to share on Facebook, as the open graph story factory builds it.
/// </summary>
public class FBShareStoryRequestVO
{
}
