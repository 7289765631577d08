using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;
using UnityEngine;

/// <summary>
/// Reads the level map's layout from its file under Resources: &lt;piece asset width height/&gt; slices from the bottom
/// up, &lt;level x y/&gt; positions by ordinal and &lt;friendGate episode x y/&gt;.
/// </summary>
public class LevelMapBackgroundXMLParser : ILevelMapBackgroundXMLParser
{
	public LevelMapBgConfigVO Parse(String fileName)
	{
		XElement root = XDocument.Parse(((TextAsset)Resources.Load(fileName)).text).Root;
		var config = new LevelMapBgConfigVO
		{
			BackgroundPieces = new List<LevelMapBgPieceVO>(),
			LevelPositions = new List<Point>(),
			FriendGatePositionsPerEpisode = new Dictionary<int, Point>()
		};
		foreach (XElement piece in root.Elements("piece"))
		{
			config.BackgroundPieces.Add(new LevelMapBgPieceVO
			{
				Index = config.BackgroundPieces.Count,
				AssetName = XMLParseUtil.GetAttribute<string>(piece, "asset", null),
				Width = XMLParseUtil.GetAttribute(piece, "width", 0),
				Height = XMLParseUtil.GetAttribute(piece, "height", 0)
			});
		}
		foreach (XElement level in root.Elements("level"))
		{
			config.LevelPositions.Add(ReadPoint(level));
		}
		foreach (XElement gate in root.Elements("friendGate"))
		{
			config.FriendGatePositionsPerEpisode[XMLParseUtil.GetAttribute(gate, "episode", 0)] = ReadPoint(gate);
		}
		return config;
	}

	private static Point ReadPoint(XElement source)
	{
		return new Point(XMLParseUtil.GetAttribute(source, "x", 0), XMLParseUtil.GetAttribute(source, "y", 0));
	}
}
