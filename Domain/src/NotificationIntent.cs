namespace Domain
{
	/// <summary>
	/// Passed as the badge id of INotificationService.SendNotification. Forwards is 1, the value
	/// the other callers pass: the notification's args are handed on to the client as a command
	/// or result.
	/// </summary>
	public enum NotificationIntent
	{
		Forwards = 1
	}
}
