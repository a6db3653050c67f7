using System.Globalization;
using System.Linq;
using System.Reflection;
using Localization.Cultures;
using Xunit;

namespace Localization
{
    /// <summary>
    /// Tests of LocalizationHandler against the cultures built beside it.
    /// </summary>
    public class LocalizationHandlerTests
    {
        /// <summary>
        /// The culture folders with a satellite of the library, built here under the dotted name
        /// Ixrevex.Localization, are found, and en-US is the default.
        /// </summary>
        [Fact]
        public void FindsInstalledCultures()
        {
            Assert.Equal(new[] { "da-DK", "en-US" }, LocalizationHandler.SupportedCultures.Select(c => c.Name).OrderBy(n => n));
            Assert.Same(LocalizationHandler.SupportedCultures.Single(c => c.Name == "en-US"), LocalizationHandler.DefaultCulture);
        }

        /// <summary>
        /// Keys are translated under the resource culture, with arguments filled in.
        /// </summary>
        [Fact]
        public void TranslatesHardKeys()
        {
            try
            {
                Resources.Culture = LocalizationHandler.DefaultCulture;
                Assert.Equal("Copied 1 of 2 files", LocalizationHandler.TranslateHardKey("FilesCopied", "1", "2"));
                Resources.Culture = CultureInfo.GetCultureInfo("da-DK");
                Assert.Equal("Velkommen", LocalizationHandler.TranslateHardKey("Welcome"));
                Assert.Null(LocalizationHandler.TranslateHardKey("welcome"));
            }
            finally
            {
                Resources.Culture = null;
            }
        }

        /// <summary>
        /// Null input passes through, and two-digit placeholders are not taken for one-digit ones.
        /// </summary>
        [Fact]
        public void FormatsTranslations()
        {
            Assert.Null(LocalizationHandler.FormatTranslation(null, "A"));
            Assert.Equal("x %0", LocalizationHandler.FormatTranslation("x %0", null));
            Assert.Equal("x K y B z A", LocalizationHandler.FormatTranslation("x %10 y %1 z %0", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K"));
        }

        /// <summary>
        /// The assembly carries the version details of Metadata.
        /// </summary>
        [Fact]
        public void CarriesMetadataVersion()
        {
            Assembly assembly = typeof(LocalizationHandler).Assembly;
            Assert.Equal("2.5.134.0", assembly.GetName().Version.ToString());
            Assert.Equal("2.5.134.0 Custom;2.5.2.134", assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion);
        }
    }
}
