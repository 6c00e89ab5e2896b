using Ac.Products;
using Autodesk.Revit.UI;
using MiroFen.Utilities.AppDomainUtils;

namespace MiroFen.Revit.CLT
{
    /// <summary>
    /// The add-in's start, named by the manifest MiroFen.Revit.CLT.addin: it sets the shared values
    /// of its edition and adds one ribbon button per menu of that edition.
    /// </summary>
    public class App : IExternalApplication
    {
        /// <summary>
        /// The AddInId of the manifest; the help address is kept under it.
        /// </summary>
        public const string AppGuid = "d38ca662-d1d4-4b40-890a-8466a0c5a887";

        /// <summary>
        /// The shared value by which the host side picks the edition, CLT (the default) or OAK.
        /// </summary>
        public const string EditionKey = "MiroFen.Revit.CLT.Edition";

        public Result OnStartup(UIControlledApplication application)
        {
            var edition = ConfigAppDomain.GetValue(EditionKey, "CLT") == "OAK" ? "OAK" : "CLT";
            var component = new Component { Parameters = { new ComponentParameter { Key = "AppGuid", Value = AppGuid } } };
            ConfigAppDomain.InitAppDomain(ConfigAppDomain.GetDesiredLanguage(), ApplicationData.GetToolNameFolderName(),
                edition, ConfigAppDomain.GetHelpAdress(component));

            var panel = application.CreateRibbonPanel(edition);
            var frame = (typeof(FrameCommand), "CreateFrameMainView");
            var elements = (typeof(ElementsCommand), "cElementsMainView");
            var document = (typeof(DocumentCommand), "cDocumentMainView");
            var buttons = edition == "OAK"
                ? new[] { frame, (typeof(TrussCommand), "cTruss"), elements, (typeof(FinishingCommand), "cFinishing"), document }
                : new[] { frame, elements, document };
            foreach (var (command, titleCode) in buttons)
                panel.AddItem(new PushButtonData(command.Name, Localization.GetString(titleCode), command.Assembly.Location, command.FullName));

            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application) => Result.Succeeded;
    }
}
