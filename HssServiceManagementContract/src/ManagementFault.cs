/*
 * Describes a failed operation; its text starts empty rather than null.
 */
using System.Runtime.Serialization;

namespace Hss.Service.Management.Contract
{
	[DataContract]
	public class ManagementFault
	{
		[DataMember]
		public string ErrorText { get; set; } = string.Empty;
	}
}
