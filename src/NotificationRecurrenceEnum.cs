/// <summary>
/// Repeat interval for a notification, from none up to yearly.
/// </summary>
public enum NotificationRecurrenceEnum
{
	None,
	Day,
	Week,
	Month,
	Year
}
