// Stand-ins for the smart details engine's commands (see stubs/StandInCommand.cs): each prints its
// name (with the detail name it inserts), the selection it ran on and its settings folder.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MiroFen.Common.Excecutors.Implementations;
using MiroFen.Revit.StandIns;

namespace MiroFen.Revit.SmartDetails.Commands
{
    public static class cInsertSpecificDetails
    {
        public static void Start(UIApplication uiApp, Action setSettingsPath, string detailName, bool silent) =>
            CommandStandIn.Run("SmartDetails.Commands.cInsertSpecificDetails " + detailName, uiApp, setSettingsPath);
    }

    public static class cInsertDetails
    {
        public static void Start(UIApplication uiApp, ref string detailName, ElementSet elements, Action setSettingsPath, bool silent = false) =>
            CommandStandIn.Run("SmartDetails.Commands.cInsertDetails", uiApp, setSettingsPath);
    }

    /// <summary>
    /// Runs through the executor it is given, as the command's window does.
    /// </summary>
    public class cModifyUpdate
    {
        public void Start(UIApplication uiApp, Action setSettingsPath, ActionExecutor executor, bool silent) =>
            executor.Execute(() => CommandStandIn.Run("SmartDetails.Commands.cModifyUpdate", uiApp, setSettingsPath));
    }

    public class cAutoInsert : StandInCommand { }
    public class cUpdateByConfiguration : StandInCommand { }
    public class cDeleteSmartDetails : StandInCommand { }
    public class cDeleteBySelected : StandInCommand { }
    public class cDeleteAllInserted : StandInCommand { }
    public class cDeleteAllDetailsWithoutHost : StandInCommand { }
}
