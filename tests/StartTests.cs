/*
 * Checks the add-in start-up and one menu action against a test host. The theory starts the
 * application with and without an edition setting in the app-domain values, then checks the stored
 * edition, the help URL, the single ribbon panel and its buttons. For each button it checks the
 * command type behind it and the menu that command builds. The fact checks that choosing "Split
 * Parts" in the finishing view model disposes the frame view model.
 */
using System;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using MiroFen.Revit.CLT;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.CLT.Menu;
using MiroFen.Revit.CLT.UI.ViewModels;
using MiroFen.Utilities.AppDomainUtils;
using Xunit;

namespace MiroFen.Tests
{
    public class StartTests
    {
        [Theory]
        [InlineData(null, "CLT", "Frame, Elements, Document")]
        [InlineData("OAK", "OAK", "Frame, Truss, Elements, Finishing, Document")]
        public void StartAddsTheEditionsMenuButtons(string setting, string edition, string buttons)
        {
            using var host = new Host();
            // Holds app-domain entries as key/value pairs for the scope of the test: the edition
            // key gets the theory's setting (null in the first case) and the help-URL key gets a
            // fixed URL.
            using var values = new AppDomainValues(App.EditionKey, setting, App.AppGuid + "HelpUrl", "http://help");
            var application = new UIControlledApplication();

            Assert.Equal(Result.Succeeded, new App().OnStartup(application));

            // A null setting falls back to the "CLT" edition, and only the "OAK" edition reports
            // IsOAK as true.
            Assert.Equal((edition, "http://help", edition == "OAK"), (ConfigAppDomain.GetValue("ApplicationData_SubProductH27", ""), ConfigAppDomain.GetHelpUrl(), CreateMenu.IsOAK()));
            var panel = Assert.Single(application.GetRibbonPanels());
            Assert.Equal(edition, panel.Name);
            Assert.Equal(buttons, string.Join(", ", panel.GetItems().Select(b => b.ItemText)));
            foreach (var button in panel.GetItems())
            {
                var type = typeof(App).Assembly.GetType(button.ClassName);
                // A command class without a Transaction attribute yields null here and fails the
                // comparison, so every button's class must declare Manual mode.
                Assert.Equal(TransactionMode.Manual, type.GetCustomAttribute<TransactionAttribute>()?.Mode);
                var command = (MenuCommand)Activator.CreateInstance(type);
                // Each menu built for the host must take its title from the button text; the menu
                // is then disposed.
                var menu = command.CreateMenu(host.UiApp);
                Assert.Equal(button.ItemText, menu.Title);
                ((IDisposable)menu).Dispose();
            }
        }

        [Fact]
        public void FinishingEntriesLeaveTheFrameMenuClosed()
        {
            using var host = new Host("OAK");
            using var finishing = new FinishingViewModel(new FramingSettingsPathsInjector());

            host.Click(finishing, "Split Parts");

            Assert.True(FrameAsyncMainViewVM.Disposed);
        }
    }
}
