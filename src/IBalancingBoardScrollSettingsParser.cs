/*
 * Reads a board's scroll settings from an XML root element.
 */
using System.Xml.Linq;

public interface IBalancingBoardScrollSettingsParser
    {
        BalancingScrollSettingsVO ParseScrollSettings(XElement rootElement);
    }
