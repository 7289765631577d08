/*
 * Contract for parsing an XML tree into a list of daily bonus items.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IMonetizationDailyBonusItemsParser
{
	List<DailyBonusItemVO> Parse(XElement xmlTree);
}
