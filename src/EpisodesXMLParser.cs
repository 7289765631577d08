using System.Collections.Generic;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;

/// <summary>
/// Reads the episodes, in their order on the map: &lt;episode id name firstLevel lastLevel background animationSets/&gt;.
/// </summary>
public class EpisodesXMLParser : IEpisodesXMLParser
{
	public List<BalancingEpisodeVO> Parse(XElement source)
	{
		var episodes = new List<BalancingEpisodeVO>();
		foreach (XElement episode in source.Elements("episode"))
		{
			episodes.Add(new BalancingEpisodeVO
			{
				Id = XMLParseUtil.GetAttribute(episode, "id", 0),
				Name = XMLParseUtil.GetAttribute<string>(episode, "name", null),
				FirstLevelOrdinal = XMLParseUtil.GetAttribute(episode, "firstLevel", 0),
				LastLevelOrdinal = XMLParseUtil.GetAttribute(episode, "lastLevel", 0),
				BackgroundName = XMLParseUtil.GetAttribute<string>(episode, "background", null),
				AnimationSetCount = XMLParseUtil.GetAttribute(episode, "animationSets", 0)
			});
		}
		return episodes;
	}
}
