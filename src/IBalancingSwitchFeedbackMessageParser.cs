/*
 * Parses one switch feedback message from an XML element.
 */
using System.Xml.Linq;

public interface IBalancingSwitchFeedbackMessageParser
    {
        BalancingSwitchFeedbackMessageVO Parse(XElement element);
    }
