using System.Linq;
using System.IO;

/// <summary>
/// String helper methods.
/// </summary>
public static class StringHelper {
	public static string MultiPathCombine(params string[] pathParts)
	{
		// Folds left from an empty string, so a later rooted part replaces everything before it.
		return pathParts.Aggregate(string.Empty,Path.Combine);
	}
}
