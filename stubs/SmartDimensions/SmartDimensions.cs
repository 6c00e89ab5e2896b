// Stand-ins for the smart dimensions product (not part of this code): its start prints its name,
// the selection and its settings folder; its menu has no entries.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using MiroFen.Revit.FramingDimensioning.Common.Executors;
using MiroFen.Revit.StandIns;

namespace MiroFen.Revit.FramingDimensioning.Plugin.Starts
{
    public static class SmartDimensionsCompositeRoot
    {
        public static void InitSmartDimensions(UIApplication uiApp, string settingsFolder) =>
            CommandStandIn.Run("FramingDimensioning.Plugin.Starts.SmartDimensionsCompositeRoot.InitSmartDimensions", uiApp);
    }
}

namespace MiroFen.Revit.FramingDimensioning.Plugin.Providers
{
    public class SmartDimensionsAsyncMainViewVM : IMovableMenuViewMainVM
    {
        public SmartDimensionsAsyncMainViewVM(Func<string> getSettingsPath)
        {
        }

        public string Title { get; set; }

        public IEnumerable<TaskAction> CreateTaskActions() => Enumerable.Empty<TaskAction>();
    }
}
