/*
 * Declares parsing of a level map background config from a file name.
 */
using System;

public interface ILevelMapBackgroundXMLParser
{
	LevelMapBgConfigVO Parse(String fileName);
}
