namespace Hss.Service.Management.Contract
{
	/// <summary>
	/// Represents result of a PurchaseCreditCard operation.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class CreditCardSubmitResult
	{
		/// <summary>
		/// Becomes true after a successful purchase.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public bool IsSuccess { get; set; }

		/// <summary>
		/// Becomes true if a submit call requires an address, and false otherwise.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public bool IsAddressRequired { get; set; }
	}
}
