/*
 * Tests the management contract across a real duplex WCF session and checks the known types given
 * to the completion callback. OpenHost starts ManagementService on a free loopback port.
 * RecordingEvents turns each callback into a line of text, and Next takes them oldest first. The
 * assertions therefore have to follow the exact order in which the service raises its events.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Hss.Service.Management;
using Hss.Service.Management.Contract;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The management contract over WCF, as the service and the client UI join it.
	/// </summary>
	public class ContractTests
	{
		[Fact]
		public void SessionCarriesCallsEventsAndCompletions()
		{
			var events = new RecordingEvents();
			using (var host = OpenHost(out string address))
			{
				// The factory uses the same SecurityMode.None as OpenHost, which the two ends need
				// in order to connect.
				var factory = new DuplexChannelFactory<IManagementChannel>(new InstanceContext(events), new NetTcpBinding(SecurityMode.None), address);
				var channel = factory.CreateChannel();
				// Subscribing first means the events of the calls below reach RecordingEvents.
				channel.SubscribeToEvents();

				var location = channel.GetAvailableVirtualLocations()[1];
				channel.ConnectTo(location);
				// ConnectTo sets the location first and then runs Connect, which raises Connecting
				// and then Connected. That gives this order.
				Assert.Equal("location " + location, events.Next());
				Assert.Equal("state Connecting", events.Next());
				Assert.Equal("state Connected", events.Next());
				Assert.Equal(ConnectionState.Connected, channel.GetConnectionState());

				channel.SetGeneralSettings(new GeneralSettingsData { PreventIpLeak = true });
				Assert.True(channel.GetGeneralSettings().PreventIpLeak);
				// UpdateConfiguration replaces any stored property that has the same Scope and
				// Name. After one update there is exactly one property, so Single succeeds.
				channel.UpdateConfiguration(new[] { new ConfigurableProperty { Scope = "vpn", Name = "mtu", Value = 1400 } });
				Assert.Equal(1400, channel.GetAdvancedConfiguration().Single().Value);

				// The empty password gives a fault completion and no account event. The fault text
				// follows the prefix, so only the prefix is checked.
				channel.SignIn(new SignInInfo { Username = "alice", Password = "" });
				Assert.StartsWith("completed fault", events.Next());
				channel.SignIn(new SignInInfo { Username = "alice", Password = "secret" });
				// A successful sign-in raises the account change before the completion.
				Assert.Equal("account alice", events.Next());
				Assert.Equal("completed", events.Next());
				factory.Close();
			}
		}

		[Fact]
		public void CompleterKnowsTheAsyncOperationTypes()
		{
			using (var host = OpenHost(out string address))
			{
				// Open has already run the operation behaviors, so AsyncCompleterAttribute has
				// filled in the known types of the callback operation by now.
				var knownTypes = host.Description.Endpoints.Single().Contract.Operations.Find("OnAsyncOperationCompleted").KnownTypes;
				// The sort by name keeps the check independent of the order in which the types
				// were added. Exactly three types means void results were left out and each type
				// was added only once.
				Assert.Equal(new[] { typeof(CreditCardSubmitResult), typeof(ElitePurchaseConfig), typeof(NotificationMetadata) }, knownTypes.OrderBy(type => type.Name));

				// The root type is object, like returnValue. Without the known types,
				// DataContractSerializer would refuse to write an ElitePurchaseConfig as an
				// object.
				var serializer = new DataContractSerializer(typeof(object), knownTypes);
				var stream = new MemoryStream();
				serializer.WriteObject(stream, new ElitePurchaseConfig
				{
					Country = "DE",
					CreditCardPlans = new Dictionary<int, ElitePurchasePlan> { { 7, new ElitePurchasePlan { Plan = "1mo12" } } },
				});
				// The stream is rewound so that ReadObject starts from the written data rather
				// than its end.
				stream.Position = 0;
				var config = (ElitePurchaseConfig)serializer.ReadObject(stream);
				Assert.Equal("DE", config.Country);
				Assert.Equal("1mo12", config.CreditCardPlans[7].Plan);
			}
		}

		/// <summary>
		/// Uses the port 0 method to pick a free port and hands the address back through address.
		/// The returned host is already open, and the caller's using block closes it.
		/// </summary>
		private static ServiceHost OpenHost(out string address)
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			address = "net.tcp://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/management";
			listener.Stop();
			var host = new ServiceHost(new ManagementService());
			host.AddServiceEndpoint(typeof(IManagementChannel), new NetTcpBinding(SecurityMode.None), address);
			host.Open();
			return host;
		}

		/// <summary>
		/// Records each callback as a line of text, in the order it arrives.
		/// </summary>
		[CallbackBehavior(UseSynchronizationContext = false)]
		private class RecordingEvents : IManagementEvents
		{
			/// <summary>
			/// BlockingCollection lets the WCF callback threads add entries while the test thread
			/// waits for them in Next.
			/// </summary>
			private readonly BlockingCollection<string> _received = new BlockingCollection<string>();

			public string Next()
			{
				// The 10-second timeout makes a missing callback fail with a message instead of
				// hanging the test.
				Assert.True(_received.TryTake(out string received, TimeSpan.FromSeconds(10)), "no callback arrived");
				return received;
			}

			public void OnConnectionStateChanged(ConnectionState connectionState)
			{
				_received.Add("state " + connectionState);
			}

			public void OnVirtualLocationChanged(string location)
			{
				_received.Add("location " + location);
			}

			public void OnAvailableVirtualLocationsChanged(string[] locations)
			{
				_received.Add("locations " + string.Join(",", locations));
			}

			public void OnAccountDataChanged(AccountData account)
			{
				_received.Add("account " + account.UserName);
			}

			public void OnConnectionError(ConnectionError error)
			{
				_received.Add("error " + error);
			}

			public void OnAsyncOperationCompleted(ManagementOperationStatus status, object returnValue)
			{
				_received.Add(status.Fault == null ? "completed" : "completed fault " + status.Fault.ErrorText);
			}
		}
	}
}
