/*
 * Declares parsing of an XML element into level map balancing data.
 */
using System.Xml.Linq;

public interface ILevelMapBalancingXMLParser
{
	BalancingLevelMapVO Parse(XElement source);
}
