using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;

/// <summary>
/// Reads the target tests of targeting pieces, in the order they are tried.
/// </summary>
public class BalancingTargetingParser : IBalancingTargetingParser
{
	public List<TargetTestSettingsVO> Parse(BoardBalancingModel boardBalancingModel)
	{
		return boardBalancingModel.BalancingBoardDefinitions.Source.Elements("targeting").Elements("target")
			.Select(source => new TargetTestSettingsVO { TargetTestType = XMLParseUtil.GetAttribute<string>(source, "type", null) })
			.ToList();
	}
}
