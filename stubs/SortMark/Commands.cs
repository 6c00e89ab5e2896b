// Stand-ins for the numbering engine's commands (see stubs/StandInCommand.cs): each prints the
// command name it is started with, the selection it ran on and its settings folder.
using System;
using Autodesk.Revit.UI;
using MiroFen.Revit.StandIns;

namespace MiroFen.Revit.SortMark.Commands
{
    public class cElementsBatchNumberingExecCltTypes
    {
        public void Start(UIApplication uiApp, Action setSettingsPath, string commandName) =>
            CommandStandIn.Run("SortMark.Commands." + commandName, uiApp, setSettingsPath);
    }

    public class cElementsBatchNumberingSetup
    {
        public void Start(UIApplication uiApp, string commandName, Action setSettingsPath) =>
            CommandStandIn.Run("SortMark.Commands." + commandName, uiApp, setSettingsPath);
    }
}
