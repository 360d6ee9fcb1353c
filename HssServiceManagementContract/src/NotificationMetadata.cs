/*
 * Result of RequestPurchaseNotification describing how a notification is shown. Which members
 * apply depends on NotificationType: Popup uses the layout members, Native uses MessageId, and
 * every kind may use Uri.
 */
namespace Hss.Service.Management.Contract
{
	[System.Runtime.Serialization.DataContract]
	public class NotificationMetadata
	{
		/// <summary>
		/// Page has no members of its own here, leaving it with only Uri.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public NotificationType NotificationType { get; set; }

		// Popup only

		[System.Runtime.Serialization.DataMember]
		public bool Center { get; set; }

		[System.Runtime.Serialization.DataMember]
		public int Width { get; set; }

		[System.Runtime.Serialization.DataMember]
		public int Height { get; set; }
		
		[System.Runtime.Serialization.DataMember]
		public string Position { get; set; }

		// Native only

		[System.Runtime.Serialization.DataMember]
		public string MessageId { get; set; }

		// Universal

		[System.Runtime.Serialization.DataMember]
		public string Uri { get; set; }
	}
}
