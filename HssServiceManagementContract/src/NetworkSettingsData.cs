/*
 * Settings exchanged by Get/SetNetworkSettings, where AutoOn flags which network kinds trigger
 * automatic service control.
 */
namespace Hss.Service.Management.Contract
{
	[System.Runtime.Serialization.DataContract]
	public class NetworkSettingsData
	{
		[System.Runtime.Serialization.DataContract]
		public class NetworkTrigger
		{
			[System.Runtime.Serialization.DataMember]
			public bool UnsafeWifiHotspots;
			[System.Runtime.Serialization.DataMember]
			public bool SafeWifiHotspots;
			[System.Runtime.Serialization.DataMember]
			public bool Other;
		}

		/// <summary>
		/// Initialized so a new instance has every trigger off instead of null.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public NetworkTrigger AutoOn = new NetworkTrigger();
	}
}
