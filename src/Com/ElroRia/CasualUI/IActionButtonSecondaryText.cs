/*
 * Extends the button action with a write-only second label and one switch covering that label and
 * its icon.
 */
namespace Com.ElroRia.CasualUI
{
	public interface IActionButtonSecondaryText : IActionButton
	{
		string SecondaryText {set;}
		bool EnableSecondaryTextAndIcon {set;}
	}
}
