/*
 * Display kinds for a purchase notification; Native is the default value.
 */
namespace Hss.Service.Management.Contract
{
	public enum NotificationType
	{
		Native,
		Popup,
		Page
	}
}
