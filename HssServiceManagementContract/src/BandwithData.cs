/*
 * Carries the Rx and Tx counters that GetBandwithData returns.
 */
namespace Hss.Service.Management.Contract
{
	public class BandwithData
	{
		public ulong Rx { get; set; }
		public ulong Tx { get; set; }
	}
}
