/*
 * Reads build properties from the command-line arguments, prints the build number, installer file
 * name and user hash, then hosts ManagementService in this process on a loopback net.tcp endpoint
 * and drives it through a duplex channel. PrintingEvents receives the service's callbacks on WCF
 * threads, since UseSynchronizationContext is off. Main blocks in Wait after each step that ends
 * in a completion or a disconnection, so the output of one step is printed before the next begins.
 * Init has to come before the Defs reads, because their values depend on the parsed properties.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Hss.Service.Management;
using Hss.Service.Management.Contract;
using Hss.Shared;
using Setup.Common;

namespace Example
{
	/// <summary>
	/// Does as the setup and the client UI would: names the installer from build properties, prints
	/// the user hash, and drives the management contract against the stand-in service.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			BuildProperties.Instance.Init(args);
			Console.WriteLine("build: " + Defs.VERSION_BUILD);
			Console.WriteLine("installer: " + Defs.INSTALLER_FILE);
			Console.WriteLine("user hash: " + UserHash.Value);

			// Binding port 0 lets the system choose a free port, whose number is read back. The
			// listener is then stopped so that the service host can bind that same port.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var address = "net.tcp://" + Defs.SERV_LOCAL_ADDR + ":" + ((IPEndPoint)listener.LocalEndpoint).Port + "/management";
			listener.Stop();
			// One binding serves both the host and the channel factory, so both ends agree on
			// SecurityMode.None.
			var binding = new NetTcpBinding(SecurityMode.None);
			var host = new ServiceHost(new ManagementService());
			host.AddServiceEndpoint(typeof(IManagementChannel), binding, address);
			host.Open();

			var events = new PrintingEvents();
			var factory = new DuplexChannelFactory<IManagementChannel>(new InstanceContext(events), binding, address);
			var channel = factory.CreateChannel();
			// The service raises events only to subscribed callbacks, so this call has to come
			// before ConnectTo or its location and state events would not arrive.
			channel.SubscribeToEvents();
			// Index 1 is the second location. With the service's list of optimal, us, uk and jp,
			// that is us.
			channel.ConnectTo(channel.GetAvailableVirtualLocations()[1]);
			// The empty password makes SignIn complete with a fault and skip the account change.
			// That completion releases the Wait that follows.
			channel.SignIn(new SignInInfo { Username = "user@example.com", Password = "" });
			// Wait gives up after 10 seconds and its result is ignored. A missing callback
			// therefore only delays the program.
			events.Wait();
			channel.SignIn(new SignInInfo { Username = "user@example.com", Password = "secret" });
			events.Wait();
			// Disconnect raises Disconnecting and then Disconnected, and only the second one sets
			// the event that Wait is blocked on.
			channel.Disconnect();
			events.Wait();

			// The client factory is closed before the host, so the session ends while the service
			// is still listening.
			factory.Close();
			host.Close();
		}
	}

	/// <summary>
	/// Prints each event and completion; Wait returns after the next completion or disconnection.
	/// </summary>
	[CallbackBehavior(UseSynchronizationContext = false)]
	class PrintingEvents : IManagementEvents
	{
		/// <summary>
		/// An AutoResetEvent keeps a Set that arrives before WaitOne, so a fast callback is not
		/// lost. Two Sets that both come before one wait still count as one.
		/// </summary>
		private readonly AutoResetEvent _done = new AutoResetEvent(false);

		public void Wait()
		{
			_done.WaitOne(TimeSpan.FromSeconds(10));
		}

		public void OnConnectionStateChanged(ConnectionState connectionState)
		{
			Console.WriteLine("event: connection state " + connectionState);
			if (connectionState == ConnectionState.Disconnected)
			{
				_done.Set();
			}
		}

		public void OnVirtualLocationChanged(string location)
		{
			Console.WriteLine("event: virtual location " + location);
		}

		public void OnAvailableVirtualLocationsChanged(string[] locations)
		{
			Console.WriteLine("event: available locations " + string.Join(", ", locations));
		}

		public void OnAccountDataChanged(AccountData account)
		{
			Console.WriteLine("event: account " + account.UserName);
		}

		public void OnConnectionError(ConnectionError error)
		{
			Console.WriteLine("event: connection error " + error);
		}

		public void OnAsyncOperationCompleted(ManagementOperationStatus status, object returnValue)
		{
			Console.WriteLine("completed: " + (status.Fault == null ? "no fault" : "fault: " + status.Fault.ErrorText));
			_done.Set();
		}
	}
}
