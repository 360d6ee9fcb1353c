namespace Hss.Service.Management.Contract
{
	/// <summary>
	/// Contains possible VPN connection states.
	/// </summary>
	public enum ConnectionState
    {
		/// <summary>
		/// VPN is disconnected.
		/// </summary>
        Disconnected,

		/// <summary>
		/// VPN is currently connecting.
		/// </summary>
        Connecting,

		/// <summary>
		/// VPN is connected.
		/// </summary>
        Connected,

		/// <summary>
		/// VPN is currently disconnecting.
		/// </summary>
        Disconnecting,
    }
}
