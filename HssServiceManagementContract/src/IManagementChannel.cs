using System.ServiceModel;
using Hss.Common.Wcf;

namespace Hss.Service.Management.Contract
{
	/// <summary>
	/// Duplex contract: callers must supply an IManagementEvents callback, which the service uses
	/// for event and async-completion delivery.
	/// </summary>
	[ServiceContract(Namespace="http://zendalio.com/hss/win", CallbackContract = typeof(IManagementEvents))]
	public interface IManagementChannel
	{
		/// <summary>
		/// Enables event delivery to specified IManagementEvent callback.
		/// </summary>
		/// <seealso cref="UnsubscribeFromEvents"/>
		[OperationContract]
		void SubscribeToEvents();

		/// <summary>
		/// Disables event delivery to specified IManagementEvent callback.
		/// </summary>
		/// <seealso cref="SubscribeToEvents"/>
		[OperationContract]
		void UnsubscribeFromEvents();


		// Client-side methods

		/// <summary>
		/// Connects to virtual location, which has been selected earlier.
		/// </summary>
		/// <seealso cref="ConnectTo"/>
		[OperationContract(IsOneWay = true)]
		void Connect();

		/// <summary>
		/// Connects to specified virtualLocation.
		/// </summary>
		/// <param name="location">Virtual location, which should be connected to. Can be provided from GetAvailableVirtualLocations()</param>
		/// <seealso cref="Connect"/>
		[OperationContract(IsOneWay = true)]
		void ConnectTo(string location);

		/// <summary>
		/// Disconnects from virtual location.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void Disconnect();

		/// <summary>
		/// Gets a current connection state.
		/// </summary>
		/// <returns>Connection state</returns>
		[OperationContract]
		ConnectionState GetConnectionState();


		/// <summary>
		/// Requests an array of all available virtual locations.
		/// </summary>
		/// <returns>List of strings. Possible strings are: "optimal", "us", "uk", "jp" etc</returns>
		[OperationContract]
		string[] GetAvailableVirtualLocations();


		/// <summary>
		/// Requests a currently selected virtual location.
		/// </summary>
		/// <remarks>It will return "optimal" if user did not selectd a location and first one from the list.</remarks>
		/// <returns>Currently selected virtual location</returns>
		[OperationContract]
		string GetVirtualLocation();


		/// <summary>
		/// Changes a virtual location.
		/// </summary>
		/// <remarks>The location should exist within a list of virtual locations provided by GetAvailableVirtualLocations.</remarks>
		[OperationContract]
		void SetVirtualLocation(string location);


#region Account Management
		/// <summary>
		/// Performs sign in operation for user with provided username and password.
		/// </summary>
		/// <param name="info">User login and password</param>
		[OperationContract(IsOneWay = true)]
		[AsyncOperation(typeof(void))]
		void SignIn(SignInInfo info);

		/// <summary>
		/// Performs sign out operation for user.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		[AsyncOperation(typeof(void))]
		void SignOut();


		/// <summary>
		/// Instructs the service to check if current account is authenticated, and then call OnAccountDataChanged with new account info.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		[AsyncOperation(typeof(void))]
		void VerifyAuth();

		/// <summary>
		/// Requests a purchase notification data.
		/// </summary>
		/// <remarks>
		/// Performs a traditional async network request to activation server,
		/// check of peer country, network errors, e.t.c.
		/// </remarks>
		[OperationContract(IsOneWay = true)]
		[AsyncOperation(typeof(NotificationMetadata))]
		void RequestPurchaseNotification();

		/// <summary>
		/// Requests a credit card payment options local to client IP or currently selected country.
		/// </summary>
		/// <param name="updateCache">When false, getClientCountry results are cached.</param>
		[OperationContract(IsOneWay = true)]
		[AsyncOperation(typeof(ElitePurchaseConfig))]
		void GetPurchaseConfig(bool updateCache);

		/// <summary>
		/// Performs a CC purchase operation with provided data.
		/// </summary>
		/// <param name="creditCardData">Credit card and plan details</param>
		[OperationContract(IsOneWay = true)]
		[AsyncOperation(typeof(CreditCardSubmitResult))]
		void SubmitCreditCard(CreditCardData creditCardData);
#endregion

#region Advanced Settings Management
		/// <summary>
		/// Returns every tunable property; the array may be empty but its elements are untyped
		/// values.
		/// </summary>
		[OperationContract]
		ConfigurableProperty[] GetAdvancedConfiguration();

		/// <summary>
		/// Each property is matched by Scope and Name; order within the array carries no meaning
		/// here.
		/// </summary>
		[OperationContract]
		void UpdateConfiguration(ConfigurableProperty[] properties);
#endregion

#region Service Settings Management
		/// <summary>
		/// Gets a set of general settings, which is related to service itself.
		/// </summary>
		[OperationContract]
		GeneralSettingsData GetGeneralSettings();

		/// <summary>
		/// Sets a set of general settings, which is related to service itself.
		/// </summary>
		[OperationContract]
		void SetGeneralSettings(GeneralSettingsData settings);

		/// <summary>
		/// Gets a set of network settings, which is related to network connections and automatic service control.
		/// </summary>
		[OperationContract]
		NetworkSettingsData GetNetworkSettings();

		/// <summary>
		/// Sets a set of network settings, which is related to network connections and automatic service control.
		/// </summary>
		[OperationContract]
		void SetNetworkSettings(NetworkSettingsData settings);
#endregion

		/// <summary>
		/// Gets current account information.
		/// </summary>
		[OperationContract]
		AccountData GetAccountData();


		/// <summary>
		/// Returns current bandwidth information (Rx/Tx).
		/// </summary>
		[OperationContract]
		BandwithData GetBandwithData();


		/// <summary>
		/// Returns current version of management service.
		/// </summary>
		[OperationContract]
		string GetVersion();


		/// <summary>
		/// Logs an event.
		/// </summary>
		/// <param name="eventName">Event name. Used as a basename of a log file and Iod filter.</param>
		/// <param name="eventBody">Content to store in log file and send to Iod.</param>
		[OperationContract(IsOneWay = true)]
		void TrackEvent(string eventName, string eventBody);
	}
}
