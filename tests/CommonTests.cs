/*
 * Tests the build properties, owner windows, NSIS-style string files and language code mapping.
 * Some tests change process-wide state, namely BuildProperties.Instance and
 * ResourceCulture.Current. They put it back in finally blocks so that other tests start from the
 * defaults.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Setup.Common;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Build properties, localization and owner windows of the Common part.
	/// </summary>
	public class CommonTests
	{
		[Fact]
		public void BuildPropertiesNameTheInstaller()
		{
			var properties = BuildProperties.Instance;
			try
			{
				// These are the defaults expected before Init, when no property has been given.
				Assert.Equal("0", Defs.VERSION_BUILD);
				Assert.Equal("HSS-6.2.0-install-ZendaLio-1.exe", Defs.INSTALLER_FILE);
				// Arguments take the form /DNAME=VALUE. The test expects /DX with no value to give
				// an empty string, and /DURL=a=b to keep only the text before the second '='.
				// INSTALLER_FILE is expected to change with PRODUCT_CLIENT_TAG.
				properties.Init(new[] { "/DVERSION_BUILD=42", "/DPRODUCT_CLIENT_TAG=Acme-7", "/DX", "/DURL=a=b" });
				Assert.Equal("42", Defs.VERSION_BUILD);
				Assert.Equal("HSS-6.2.0-install-Acme-7.exe", Defs.INSTALLER_FILE);
				Assert.Equal("", properties["X"]);
				Assert.Equal("a", properties["URL"]);
				// A property missing from the arguments keeps its default.
				Assert.Equal("895", Defs.SERV_HTTP_PORT);
			}
			finally
			{
				// Clear puts the properties back to the defaults for later tests.
				properties.Clear();
			}
		}

		[Fact]
		public void WrappedHandleOwnsAForm()
		{
			// The test expects no foreground window at this point, before any form is shown.
			Assert.Equal(IntPtr.Zero, User32.GetForegroundWindow());
			using (var owner = new Form())
			using (var dialog = new Form())
			{
				owner.Show();
				// Only the raw handle reaches Show. The test expects Owner to resolve back to the
				// very same Form instance.
				dialog.Show(new WindowWrapper(owner.Handle));
				Assert.Same(owner, dialog.Owner);
				dialog.Close();
				owner.Close();
			}
		}

		[Fact]
		public void NsiFileStringsLocalizeWithFallback()
		{
			var path = Path.GetTempFileName();
			var culture = ResourceCulture.Current;
			try
			{
				// Each line holds LangString, a name, a language and a quoted value, separated by
				// tabs. The last line has only three fields and is expected to be skipped.
				File.WriteAllLines(path, new[]
				{
					"LangString\tgreeting\t${LANG_FRENCH}\t\"Bonjour $\\\"[name]$\\\"$\\r$\\n\"",
					"LangString\tname\t${LANG_FRENCH}\t\"[first] Dupont\"",
					"LangString\tfirst\t${LANG_FRENCH}\t\"Jean\"",
					"LangString\tskipped\t\"three fields\"",
				});
				ResourceCulture.Current = new CultureInfo("en-US");
				ResourceCulture.SetString("farewell", "Goodbye");
				// The French strings are loaded under fr-FR while en-US is current. farewell
				// exists only in English.
				ResourceCulture.LoadFromNsiFile(path, "fr-FR");
				ResourceCulture.Current = new CultureInfo("fr-FR");

				// GetString keeps [name] as it is and turns the $\" and $\r$\n escapes into a
				// quote and a CRLF.
				Assert.Equal("Bonjour \"[name]\"\r\n", ResourceCulture.GetString("greeting"));
				// farewell has no French value, so the lookup falls back to the English Goodbye.
				Assert.Equal("Goodbye", ResourceCulture.GetString("farewell"));
				Assert.Equal("", ResourceCulture.GetString("skipped"));
				// Localize expands brackets repeatedly: [greeting] gives Bonjour "[name]", [name]
				// gives [first] Dupont, and [first] gives Jean. The unknown [unknown] turns into
				// an empty string.
				Assert.Equal("Bonjour \"Jean Dupont\"\r\n", ResourceCulture.Localize("[greeting][unknown]"));
				// Since fr-FR is now current, this stores a French value that takes the place of
				// the English fallback.
				ResourceCulture.SetString("farewell", "Au revoir");
				Assert.Equal("Au revoir", ResourceCulture.GetString("farewell"));
			}
			finally
			{
				ResourceCulture.Current = culture;
				File.Delete(path);
			}
		}

		[Fact]
		public void LanguageCodesAndEmbeddedStrings()
		{
			Assert.Equal("de-DE", ResourceCulture.GetCultureFromNsiLangCode("ger").Name);
			// An unknown language code is expected to map to en-US, and an unmapped culture such
			// as it-IT back to eng.
			Assert.Equal("en-US", ResourceCulture.GetCultureFromNsiLangCode("xyz").Name);
			Assert.Equal("jpn", ResourceCulture.GetNsiLangCodeFromCulture(new CultureInfo("ja-JP")));
			Assert.Equal("eng", ResourceCulture.GetNsiLangCodeFromCulture(new CultureInfo("it-IT")));
			var culture = ResourceCulture.Current;
			try
			{
				ResourceCulture.Current = new CultureInfo("fa-IR");
				Assert.True(ResourceCulture.IsRightToLeft());
				ResourceCulture.Current = new CultureInfo("en-US");
				Assert.False(ResourceCulture.IsRightToLeft());
				// The resource name takes the form namespace.file within the given assembly.
				ResourceCulture.LoadFromEmbeddedResource("Tests.strings.txt", typeof(CommonTests).Assembly);
				Assert.Equal("Setup = Install", ResourceCulture.GetString("setup_title"));
			}
			finally
			{
				ResourceCulture.Current = culture;
			}
		}
	}
}
