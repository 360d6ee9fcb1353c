/*
 * Outcome passed to OnAsyncOperationCompleted, holding a fault when one occurred.
 */
namespace Hss.Service.Management.Contract
{
	[System.Runtime.Serialization.DataContract]
	public class ManagementOperationStatus
	{
		[System.Runtime.Serialization.DataMember]
		public ManagementFault Fault { get; set; }
	}
}
