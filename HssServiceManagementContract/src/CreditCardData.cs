namespace Hss.Service.Management.Contract
{
	/// <summary>
	/// Describes credit card and plan details of the purchase.
	/// </summary>
	public class CreditCardData
	{
		/// <summary>
		/// An available Elite plan ID, e.g. "1mo12", "3mo4" etc.
		/// </summary>
		public string Plan { get; set; }

		/// <summary>
		/// A credit card country identifier, in ISO 3166-1-alpha-2 format.
		/// </summary>
		public string Country { get; set; }

		/// <summary>
		/// A raw credit card number, obtained from user input.
		/// </summary>
		public string CardNumber { get; set; }

		/// <summary>
		/// A three-digit security code, typically shown on the back of credit card.
		/// </summary>
		public string CardSecurityCode { get; set; }

		/// <summary>
		/// A credit card expiration month, e.g. "May", "June" (en-us locale), "Mai" (de-de locale) etc.
		/// </summary>
		public string ExpirationMonth { get; set; }

		/// <summary>
		/// A credit card expiration year in yyyy format.
		/// </summary>
		public string ExpirationYear { get; set; }
		
		/// <summary>
		/// City associated with the billing address. May be empty.
		/// </summary>
		public string City { get; set; }
		
		/// <summary>
		/// State associated with the billing address. May be empty.
		/// </summary>
		public string State { get; set; }

		/// <summary>
		/// Credit card holder name.
		/// </summary>
		public string HolderName { get; set; }

		/// <summary>
		/// Postal code associated with the billing address. May be empty.
		/// </summary>
		public string PostalCode { get; set; }

		/// <summary>
		/// Address associated with the billing address. May be empty.
		/// </summary>
		public string Address { get; set; }

		/// <summary>
		/// A platform code, to be passed to the submit URL. Valid values are in range 1..3.
		/// </summary>
		public int Platform { get; set; }

		/// <summary>
		/// Email address for order notifications. May be empty.
		/// </summary>
		public string Email { get; set; }

		/// <summary>
		/// A secure purchase submit URL. Typically a service or a FAR server address.
		/// </summary>
		public string SubmitUrl { get; set; }
	}
}
