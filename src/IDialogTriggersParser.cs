/*
 * Declares parsing of an XML root into a list of dialog trigger definitions.
 */
using System.Collections.Generic;
using System.Xml.Linq;

public interface IDialogTriggersParser
{
	List<DialogTriggerDialogVO> Parse(XElement root);
}
