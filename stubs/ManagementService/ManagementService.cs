// Stand-in for the VPN management service, which is not part of this project: it implements
// IManagementChannel over plain in-memory state, with no network and no VPN, and sells nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Hss.Service.Management.Contract;

namespace Hss.Service.Management
{
	/// <summary>
	/// One instance serves every client; events go to every subscribed callback, and each
	/// AsyncOperation completes through the caller's callback.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
	public class ManagementService : IManagementChannel
	{
		private readonly List<IManagementEvents> _subscribers = new List<IManagementEvents>();
		private readonly string[] _locations = { "optimal", "us", "uk", "jp" };
		private readonly List<ConfigurableProperty> _properties = new List<ConfigurableProperty>();
		private ConnectionState _state = ConnectionState.Disconnected;
		private string _location = "optimal";
		private AccountData _account = new AccountData { UserName = string.Empty, IsAnonymous = true };
		private GeneralSettingsData _generalSettings = new GeneralSettingsData();
		private NetworkSettingsData _networkSettings = new NetworkSettingsData();

		public void SubscribeToEvents()
		{
			_subscribers.Add(OperationContext.Current.GetCallbackChannel<IManagementEvents>());
		}

		public void UnsubscribeFromEvents()
		{
			_subscribers.Remove(OperationContext.Current.GetCallbackChannel<IManagementEvents>());
		}

		public void Connect()
		{
			SetState(ConnectionState.Connecting);
			SetState(ConnectionState.Connected);
		}

		public void ConnectTo(string location)
		{
			SetVirtualLocation(location);
			Connect();
		}

		public void Disconnect()
		{
			SetState(ConnectionState.Disconnecting);
			SetState(ConnectionState.Disconnected);
		}

		public ConnectionState GetConnectionState()
		{
			return _state;
		}

		public string[] GetAvailableVirtualLocations()
		{
			return _locations;
		}

		public string GetVirtualLocation()
		{
			return _location;
		}

		public void SetVirtualLocation(string location)
		{
			if (_locations.Contains(location))
			{
				_location = location;
				Raise(events => events.OnVirtualLocationChanged(location));
			}
		}

		public void SignIn(SignInInfo info)
		{
			if (string.IsNullOrEmpty(info.Username) || string.IsNullOrEmpty(info.Password))
			{
				Complete("A user name and a password are required.");
				return;
			}
			_account = new AccountData { UserName = info.Username };
			Raise(events => events.OnAccountDataChanged(_account));
			Complete(null);
		}

		public void SignOut()
		{
			_account = new AccountData { UserName = string.Empty, IsAnonymous = true };
			Raise(events => events.OnAccountDataChanged(_account));
			Complete(null);
		}

		public void VerifyAuth()
		{
			Raise(events => events.OnAccountDataChanged(_account));
			Complete(null);
		}

		public void RequestPurchaseNotification()
		{
			Complete(PurchasesNotAvailable);
		}

		public void GetPurchaseConfig(bool updateCache)
		{
			Complete(PurchasesNotAvailable);
		}

		public void SubmitCreditCard(CreditCardData creditCardData)
		{
			Complete(PurchasesNotAvailable);
		}

		public ConfigurableProperty[] GetAdvancedConfiguration()
		{
			return _properties.ToArray();
		}

		public void UpdateConfiguration(ConfigurableProperty[] properties)
		{
			foreach (var property in properties)
			{
				_properties.RemoveAll(stored => stored.Scope == property.Scope && stored.Name == property.Name);
				_properties.Add(property);
			}
		}

		public GeneralSettingsData GetGeneralSettings()
		{
			return _generalSettings;
		}

		public void SetGeneralSettings(GeneralSettingsData settings)
		{
			_generalSettings = settings;
		}

		public NetworkSettingsData GetNetworkSettings()
		{
			return _networkSettings;
		}

		public void SetNetworkSettings(NetworkSettingsData settings)
		{
			_networkSettings = settings;
		}

		public AccountData GetAccountData()
		{
			return _account;
		}

		public BandwithData GetBandwithData()
		{
			return new BandwithData();
		}

		public string GetVersion()
		{
			return NsiDefs.PRODUCT_VERSION;
		}

		public void TrackEvent(string eventName, string eventBody)
		{
		}

		private void SetState(ConnectionState state)
		{
			_state = state;
			Raise(events => events.OnConnectionStateChanged(state));
		}

		private void Raise(Action<IManagementEvents> send)
		{
			foreach (var subscriber in _subscribers.ToArray())
			{
				send(subscriber);
			}
		}

		/// <summary>
		/// Completes the caller's AsyncOperation with a fault carrying errorText, or with none
		/// when it is null; returnValue stays null.
		/// </summary>
		private static void Complete(string errorText)
		{
			var status = new ManagementOperationStatus();
			if (errorText != null)
			{
				status.Fault = new ManagementFault { ErrorText = errorText };
			}
			OperationContext.Current.GetCallbackChannel<IManagementEvents>().OnAsyncOperationCompleted(status, null);
		}

		private const string PurchasesNotAvailable = "Purchases are not available.";
	}
}
