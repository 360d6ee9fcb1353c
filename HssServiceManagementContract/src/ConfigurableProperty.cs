namespace Hss.Service.Management.Contract
{
	/// <summary> Describes a key-value pair which can be serialized on demand. </summary>
	public class ConfigurableProperty
	{
		/// <summary>
		/// Scope groups properties; Name identifies one within it; Value is untyped.
		/// </summary>
		public string Scope { get; set; }
		public string Name { get; set; }
		public object Value { get; set; }
	}
}
