/*
 * Turns each match element in the definitions' Source into a match test tied to a shape already
 * parsed into the definitions, keeping document order. An unknown shape id stops the whole parse.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Belnorio.Shared.Util.Parse;

/// <summary>
/// Reads the match tests, in the order they are tried, each with its shape from the definitions.
/// </summary>
public class BalancingMatchesParser : IBalancingMatchesParser
{
	public List<MatchTestBase> Parse(BoardBalancingModel boardBalancingModel)
	{
		BalancingDefinitionsVO definitions = boardBalancingModel.BalancingBoardDefinitions;
		var result = new List<MatchTestBase>();
		foreach (XElement source in definitions.Source.Elements("matches").Elements("match"))
		{
			string shapeId = XMLParseUtil.GetAttribute<string>(source, "shape", null);
			// Find returns the first shape with that id, so a duplicate shape id is never reached;
			// Shapes must be filled before this runs.
			BalancingDefinitionsShapeVO shape = definitions.Shapes.Find(definitionsShape => definitionsShape.Id == shapeId);
			if (shape == null)
			{
				throw new FormatException("Match refers to an unknown shape: " + shapeId);
			}
			result.Add(new MatchTestBase { Shape = shape, ActivationEffectId = XMLParseUtil.GetAttribute<string>(source, "effect", null) });
		}
		return result;
	}
}
