namespace Hss.Service.Management.Contract
{
	/// <summary> Represents sign in information. </summary>
	[System.Runtime.Serialization.DataContract]
	public class SignInInfo
	{
		/// <summary> Registered user e-mail or anonymous user ID. </summary>
		[System.Runtime.Serialization.DataMember]
		public string Username { get; set; }

		/// <summary> Provides a user password. </summary>
		[System.Runtime.Serialization.DataMember]
		public string Password { get; set; }
	}
}
