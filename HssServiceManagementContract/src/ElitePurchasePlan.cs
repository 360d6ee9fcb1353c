using System.Runtime.Serialization;

namespace Hss.Service.Management.Contract
{
	/// <summary> Represents a purchase plan as suggested by community page. </summary>
	[System.Runtime.Serialization.DataContract]
	public class ElitePurchasePlan
	{
		/// <summary> Numeric PID of this plan. </summary>
		[System.Runtime.Serialization.DataMember]
		public int Bid { get; set; }

		/// <summary> Duration value, e.g. 1, 3, 6 and 12. </summary>
		[System.Runtime.Serialization.DataMember]
		public int DurationMonths { get; set; }

		/// <summary> Duration title, either "One", "Three", "Six", "Twelve" or "Lifetime". </summary>
		[System.Runtime.Serialization.DataMember]
		public string DurationTitle { get; set; }

		/// <summary> Indicates that this plan has the best price. </summary>
		/// <remarks> Refers to a cash saving plan with maximum saving for largest duration. </remarks>
		[System.Runtime.Serialization.DataMember]
		public bool IsBestPrice { get; set; }

		/// <summary> Indicates that this plan is a lifetime plan. </summary>
		[System.Runtime.Serialization.DataMember]
		public bool IsLifetime { get; set; }

		/// <summary> Indicates that this plan is the most popular. </summary>
		[System.Runtime.Serialization.DataMember]
		public bool IsMostPopular { get; set; }
		
		/// <summary> Returns plan-specific URL. </summary>
		[System.Runtime.Serialization.DataMember]
		public string Link { get; set; }

		/// <summary> Plan ID, e.g. "1mo12", "12mo5". </summary>
		[System.Runtime.Serialization.DataMember]
		public string Plan { get; set; }

		/// <summary> Price per month in localized currency format (e.g. $3.25). </summary>
		[System.Runtime.Serialization.DataMember]
		public string PricePerMonth { get; set; }

		/// <summary> Total price in localized currency format (e.g. $6.50). </summary>
		[System.Runtime.Serialization.DataMember]
		public string PriceTotal { get; set; }

		/// <summary> Helper text describing the price period. </summary>
		[System.Runtime.Serialization.DataMember]
		public string PriceTotalHelperText { get; set; }

		/// <summary> Cash saved, as a percentage string (e.g. "10%") </summary>
		[System.Runtime.Serialization.DataMember]
		public string SavePerecent { get; set; }

		/// <summary> Indicates that this plan is a trial plan. </summary>
		[System.Runtime.Serialization.DataMember]
		public bool IsTrial { get; set; }
	}
}
