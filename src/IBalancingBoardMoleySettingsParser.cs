/*
 * Contract for turning a global settings XML element into moley board settings.
 */
using System.Xml.Linq;

public interface IBalancingBoardMoleySettingsParser
{
	BalancingBoardMoleySettingsVO Parse(XElement globalSettingsSource);
}
