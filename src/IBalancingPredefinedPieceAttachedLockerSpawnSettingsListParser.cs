/*
 * Contract for parsing an XML element into predefined piece-attached locker spawn settings
 * entries.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

public interface IBalancingPredefinedPieceAttachedLockerSpawnSettingsListParser
{
	List<BalancingPredefinedPieceAttachedLockerSpawnSettingsVO> Parse(XElement source);
}
