// Stand-ins for the smart views engine's commands (see stubs/StandInCommand.cs): each prints its
// name, the selection it ran on and the settings folder set before it started.
using System.IO;
using Autodesk.Revit.UI;
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;
using MiroFen.Revit.StandIns;

namespace MiroFen.Revit.SmartViews.Starts
{
    public class SmartViewsGenerate
    {
        private readonly bool _forMultipleElements;

        public SmartViewsGenerate(bool forMultipleElements) { _forMultipleElements = forMultipleElements; }

        public void Start(UIApplication uiApp) =>
            CommandStandIn.Run($"SmartViews.Starts.SmartViewsGenerate({_forMultipleElements})", uiApp);

        /// <summary>
        /// The smart dimensions settings file of the tool folder in force.
        /// </summary>
        public static string GetSmartDimensionsAppSettingsPathNoUnits() =>
            Path.Combine(ConfigurationRepositoryPathUtils.GetPathToCommonToolFolder(), "SmartDimensionsAppSettings.xml");
    }

    public class SmartViewsUpdate
    {
        private readonly bool _forMultipleElements;

        public SmartViewsUpdate(bool forMultipleElements) { _forMultipleElements = forMultipleElements; }

        public void Start(UIApplication uiApp) =>
            CommandStandIn.Run($"SmartViews.Starts.SmartViewsUpdate({_forMultipleElements})", uiApp);
    }
}

namespace MiroFen.Revit.SmartViews.Commands
{
    public class cDeleteViews
    {
        public void Start(UIApplication uiApp) => CommandStandIn.Run("SmartViews.Commands.cDeleteViews", uiApp);
    }

    public class cPlaceSheet
    {
        public void Start(UIApplication uiApp) => CommandStandIn.Run("SmartViews.Commands.cPlaceSheet", uiApp);
    }
}
