/*
 * Parses one switch feedback category from an XML element.
 */
using System.Xml.Linq;

public interface IBalancingSwitchFeedbackCategoryParser
    {
        BalancingSwitchFeedbackCategoryVO Parse(XElement element);
    }
