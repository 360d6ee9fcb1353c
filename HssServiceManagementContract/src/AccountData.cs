namespace Hss.Service.Management.Contract
{
	/// <summary> Contains account-specific data. </summary>
	[System.Runtime.Serialization.DataContract]
	public class AccountData
	{
		/// <summary> Account user name. </summary>
		[System.Runtime.Serialization.DataMember]
		public string UserName;
		/// <summary> Account type. </summary>
		[System.Runtime.Serialization.DataMember]
		public string AccountType;
		/// <summary> Remaining days of the plan. </summary>
		[System.Runtime.Serialization.DataMember]
		public int DaysRemaining;
		/// <summary> Indicates if the account is anonymous </summary>
		[System.Runtime.Serialization.DataMember]
		public bool IsAnonymous;
		/// <summary> Indicates if the account is unlimited </summary>
		[System.Runtime.Serialization.DataMember]
		public bool IsUnlimited;
	}
}
