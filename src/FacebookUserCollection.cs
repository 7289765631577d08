using System.Collections.Generic;

/// <summary>
/// A list of Facebook users.
/// </summary>
public class FacebookUserCollection : List<FacebookUser>
{
}
