/*
 * Contract for parsing an XML tree into a list of combo definitions.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingCombosParser
{
	List<BalancingDefinitionsComboVO> Parse(XElement xmlTree);
}
