/*
 * Builds a balancing switch feedback category value object from one XML element, reading each
 * attribute with a fallback value and turning the optional type attribute into an enum member.
 */
using System;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;

public class BalancingSwitchFeedbackCategoryParser: IBalancingSwitchFeedbackCategoryParser
{
	public BalancingSwitchFeedbackCategoryParser ()
	{
	}

	public BalancingSwitchFeedbackCategoryVO Parse (XElement source)
	{

		var result = new BalancingSwitchFeedbackCategoryVO();
		result.Id = XMLParseUtil.GetAttribute<int>(source, "id", 0);
		result.Name = XMLParseUtil.GetAttribute<string>(source, "name", null);
		result.Priority = XMLParseUtil.GetAttribute<int>(source, "priority", 0);
		result.Score = XMLParseUtil.GetAttribute<int>(source, "score", 0);
		result.Cascades = XMLParseUtil.GetAttribute<int>(source, "cascades", 0);
		result.Messages = XMLParseUtil.GetList<int>(source, "messages"); 

		string type = XMLParseUtil.GetAttribute<string>(source, "type", null);
		// A missing type attribute yields the enum's default value, while a name that matches no
		// member makes Enum.Parse throw, because matching is case-sensitive.
		result.Type = type != null ? (SwitchFeedbackCategoryTypeEnum) Enum.Parse (typeof(SwitchFeedbackCategoryTypeEnum), type) : default(SwitchFeedbackCategoryTypeEnum);

		return result;
	
	}
}
