using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingQuestsParser
{
	/// <summary>
	/// Parses the Xml in "Sources/Assets/Resources/Xml/", extension must be added.
	/// </summary>
	/// <param name="fileName">File name, without extension</param>
	List<BalancingQuestVO> Parse(string fileName);
	/// <summary>
	/// Parses some quests data.
	/// </summary>
	/// <param name="xmlList">Xml that contain &lt;quest&gt; tags.</param>
	List<BalancingQuestVO> ParseQuests(IEnumerable<XElement> xmlList);
}
