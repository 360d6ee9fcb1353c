/*
 * Error kinds reported through OnConnectionError; only one generic case exists.
 */
namespace Hss.Service.Management.Contract
{
	public enum ConnectionError
	{
		Generic
	}
}
