/*
 * Contract for turning an XML element into a MonetizationBundleVO list.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

public interface IMonetizationBundlesParser
{
	List<MonetizationBundleVO> Parse(XElement source);
}
