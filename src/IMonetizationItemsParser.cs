/*
 * Contract for turning an XML element into a MonetizationItemVO list.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

public interface IMonetizationItemsParser
{
	List<MonetizationItemVO> Parse(XElement source);
}
