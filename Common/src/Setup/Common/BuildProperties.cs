/*
 * Holds one shared dictionary of build arguments: Init turns /DVERSION_BUILD=17 into VERSION_BUILD
 * = 17, stores "" when no '=' appears, and keeps only text before a second '='.
 */
using System;
using System.Collections.Specialized;

namespace Setup.Common
{
	public sealed class BuildProperties : StringDictionary
	{
		public void Init(String[] args) {
			foreach (String arg in args) {
				String[] nvp = arg.Split('=');
				String name = nvp[0];
				if (name.StartsWith("/D")) {
					name = name.Substring(2);
				}
				this[name] = (nvp.Length > 1) ? nvp[1] : "";
			}
		}
		
		private static readonly BuildProperties s_instance = new BuildProperties();

        private BuildProperties()
		{}

		public static BuildProperties Instance
		{
			get { return s_instance; }
		}
	}
}
