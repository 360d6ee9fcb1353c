/*
 * Callback contract through which the service pushes state changes and async results to clients
 * that called SubscribeToEvents. Every operation is one-way, so the service never waits for a
 * client reply.
 */
using System.ServiceModel;
using Hss.Common.Wcf;

namespace Hss.Service.Management.Contract
{
	[ServiceContract(Namespace="http://zendalio.com/hss/win")]
	public interface IManagementEvents
	{
		[OperationContract(IsOneWay = true)]
		void OnConnectionStateChanged(ConnectionState connectionState);

		[OperationContract(IsOneWay = true)]
		void OnVirtualLocationChanged(string location);
		
		[OperationContract(IsOneWay = true)]
		void OnAvailableVirtualLocationsChanged(string[] locations);

		[OperationContract(IsOneWay = true)]
		void OnAccountDataChanged(AccountData account);
		
		[OperationContract(IsOneWay = true)]
		void OnConnectionError(ConnectionError error);

		/// <summary>
		/// returnValue is typed as object so one callback can carry each result type named by the
		/// channel's AsyncOperation attributes, such as ElitePurchaseConfig; status carries any
		/// fault.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		[AsyncCompleter]
		void OnAsyncOperationCompleted(ManagementOperationStatus status, object returnValue);
	}
}
