namespace Hss.Service.Management.Contract
{
	/// <summary>
	/// Describes management service general settings.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class GeneralSettingsData
	{
		/// <summary>
		/// Both flags default to false when absent from the message.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public bool RunOnWindowsLaunch;

		[System.Runtime.Serialization.DataMember]
		public bool PreventIpLeak;
	}
}
