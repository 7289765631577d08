/*
 * Declares parsing of an XML element into the list of balancing episodes.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IEpisodesXMLParser
{
	List<BalancingEpisodeVO> Parse(XElement source);
}
