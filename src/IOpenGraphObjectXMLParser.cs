/*
 * Contract that parses an XML element into OpenGraphObjectVO entries.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IOpenGraphObjectXMLParser
{
	List<OpenGraphObjectVO> Parse(XElement source);
}
