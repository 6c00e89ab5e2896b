/*
 * Tests ConfigAppDomain's shared values: initialization, edition checks, the language fallback,
 * and looking up help addresses.
 */
using Ac.Products;
using MiroFen.ProgressBar;
using MiroFen.Utilities.AppDomainUtils;
using Xunit;

namespace MiroFen.Tests
{
    public class ConfigAppDomainTests
    {
        [Fact]
        public void InitAppDomainSetsTheSharedValuesAndEdition()
        {
            using var values = new AppDomainValues();
            // Init stores the language, product, edition and help address. It also hides the
            // progress cancel button, as the assertions below show.
            ConfigAppDomain.InitAppDomain("de", values.Product, "OAK", "http://help");

            Assert.Equal("http://help", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("OAK", ConfigAppDomain.GetValue("ApplicationData_SubProductH27", ""));
            Assert.False(Progress.CancelButtonVisible);
            // OAK counts as wood framing CLT. DOCUMENTATION counts only for the combined check,
            // and Tool counts for neither.
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            Assert.False(ConfigAppDomain.IsSmartDocumentation());

            values.Set("ApplicationData_SubProductH27", "DOCUMENTATION");
            Assert.False(ConfigAppDomain.IsWoodFramingClt());
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            values.Set("ApplicationData_SubProductH27", "Tool");
            Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        }

        [Fact]
        public void BlankLanguageFallsBackToEnglish()
        {
            // The language value is null, so the getter falls back to "en".
            using var values = new AppDomainValues(ConfigAppDomain.DesiredLanguageDomainKey, null);
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage());
            // A whitespace-only language is treated as blank, and "en" wins even over the passed
            // "fr".
            ConfigAppDomain.SetDesiredLanguage(" ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("fr"));
        }

        [Fact]
        public void HelpAddressIsFoundByAppGuid()
        {
            // The help address is stored under the AppGuid followed by "HelpUrl". A component
            // without an AppGuid parameter yields "".
            using var values = new AppDomainValues("1234HelpUrl", "http://help/1234");
            var component = new Component();
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            component.Parameters.Add(new ComponentParameter { Key = "AppGuid", Value = "1234" });
            Assert.Equal("http://help/1234", ConfigAppDomain.GetHelpAdress(component));
        }
    }
}
