/*
 * Reads game settings from an XML document as float values keyed by name.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IBalancingGameSettingsParser
    {
        Dictionary<string, float> Parse(XDocument source);
    }
