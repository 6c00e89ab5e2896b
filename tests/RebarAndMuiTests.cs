/*
 * Tests that rebar image options persist as XML under the edition folder, and that SmartBrowserMui
 * translates codes, formats arguments and falls back when a code is unknown.
 */
using System.IO;
using System.Windows.Forms;
using MiroFen.Revit.SmartAssemblies.TMP.Rebars.Options;
using MiroFen.SmartBrowser.Mui;
using MiroFen.WorkshopDrawings.Image;
using Xunit;

namespace MiroFen.Tests
{
    public class RebarAndMuiTests
    {
        [Fact]
        public void RebarImageOptionsAreDefaultsUntilPersisted()
        {
            // The CLT edition puts the options file under the CLT product folder.
            using var values = new AppDomainValues("ApplicationData_SubProductH27", "CLT");
            var provider = new RebarImageOptionsProvider();
            // Before anything is persisted, Get returns default option values.
            Assert.Equal(new ImageGeneratorOptions().Width, provider.Get().Width);

            provider.Persist(new ImageGeneratorOptions { Width = 42 });

            // A fresh provider reads the persisted width, so the value comes from the written
            // file.
            Assert.Equal(42, new RebarImageOptionsProvider().Get().Width);
            Assert.True(File.Exists(Path.Combine(values.ProductFolder, "CLT", "WorkshopAndDimensioning", "Assemblies", "RebarImageConfiguration.xml")));
        }

        [Fact]
        public void MuiTranslatesCodesAndFallsBack()
        {
            Assert.Equal("Rebar Image Options", SmartBrowserMui.GetString("cRebarImagesOptions"));
            // An unknown code returns the given fallback, or the code itself when none is given.
            Assert.Equal("fallback", SmartBrowserMui.GetString("noSuchCode", "fallback"));
            Assert.Equal("noSuchCode", SmartBrowserMui.GetString("noSuchCode"));
            // Arguments are inserted into the translated text.
            Assert.Equal("The view name \"A-1\" could not be set.", SmartBrowserMui.GetString("warnSettingAssemblyViewNameFailed", new object[] { "A-1" }));
        }

        [Fact]
        public void SetControlsTextTranslatesAFormAndItsControls()
        {
            using var form = new Form { Text = "cRebarImagesOptions" };
            var panel = new Panel { Text = "plain" };
            var label = new Label { Text = "cRebarImagesOptions" };
            panel.Controls.Add(label);
            form.Controls.Add(panel);

            // Walks the form and its nested controls. Texts that are codes are translated, and
            // other texts stay as they are.
            SmartBrowserMui.SetControlsText(form);

            Assert.Equal(("Rebar Image Options", "plain", "Rebar Image Options"), (form.Text, panel.Text, label.Text));
        }
    }
}
