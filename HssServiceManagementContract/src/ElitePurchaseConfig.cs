using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Hss.Service.Management.Contract
{
	/// <summary>
	/// Represents a set of infornation about Elite purchase possibilities.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	public class ElitePurchaseConfig
	{
		/// <summary>
		/// A list of available countries, where key is country ISO 3166-1-alpha-2 and value is country name.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public Dictionary<string, string> Countries { get; set; }

		/// <summary>
		/// Taken from getIPCountry(), represents user geo location.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string Country { get; set; }

		/// <summary>
		/// The credit card submit URL. This should be service or server address! Not the page URL.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string SubmitUrl { get; set; }

		/// <summary>
		/// Recommended payment method to use. Used to preselect PayPal/CC tab in UI.
		/// 1 - CC, 2 - PayPal.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public int PaymentMethod { get; set; }

		/// <summary>
		/// A plan that should be preselected for a CC purchase.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public int SelectedCreditCardPlan { get; set; }

		/// <summary>
		/// A plan that should be preselected for a PayPal purchase.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public int SelectedPaypalPlan { get; set; }

		/// <summary>
		/// Platform code. Valid values are in range 1..3.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public int Platform { get; set; }

		/// <summary>
		/// True if address fields should be visible.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public bool IsAddressVisible { get; set; }

		/// <summary>
		/// A list of available credit card plans, where key is the plan pid and value is the plan.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public Dictionary<int, ElitePurchasePlan> CreditCardPlans { get; set; }

		/// <summary>
		/// A list of available paypal plans, where key is the plan pid and value is the plan.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public Dictionary<int, ElitePurchasePlan> PaypalPlans { get; set; }
	}
}
