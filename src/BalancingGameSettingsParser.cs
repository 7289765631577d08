using System.Collections.Generic;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;

/// <summary>
/// Reads the game settings, each a name and a number. A value that is no number throws.
/// </summary>
public class BalancingGameSettingsParser : IBalancingGameSettingsParser
{
	public Dictionary<string, float> Parse(XDocument source)
	{
		var result = new Dictionary<string, float>();
		foreach (XElement setting in source.Root.Elements("gameSettings").Elements("setting"))
		{
			result[XMLParseUtil.GetAttribute<string>(setting, "name", null)] = XMLParseUtil.GetAttribute<float>(setting, "value", 0f);
		}
		return result;
	}
}
