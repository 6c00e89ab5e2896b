// Shared part of the engine stand-ins in stubs/ (the product's framing, truss, numbering, details,
// assemblies, views, dimensions and tags engines are not part of this code): a stand-in command
// runs the settings-path delegate it is given, then prints one line with its name, the ids of the
// elements selected when it ran, and the tool folder then in force.
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.UI;
using MiroFen.Utilities.AppDomainUtils;

namespace MiroFen.Revit.StandIns
{
    internal static class CommandStandIn
    {
        internal static void Run(string name, UIApplication uiApp, Action setSettingsPath = null)
        {
            setSettingsPath?.Invoke();
            var ids = uiApp.ActiveUIDocument.Selection.GetElementIds().Select(id => id.ToString());
            var folder = Path.GetFileName(ApplicationData.GetApplicationDataAndToolFolder());
            Console.WriteLine($"{name}: selected [{string.Join(", ", ids)}], settings {folder}");
        }

        internal static string NameOf(Type command) => command.FullName.Replace("MiroFen.Revit.", "");
    }

    /// <summary>
    /// A command that the menus start through its class: T.Start(uiApp, setSettingsPath, silent).
    /// </summary>
    public abstract class StaticStandInCommand<T>
    {
        public static void Start(UIApplication uiApp, Action setSettingsPath, bool silent) =>
            CommandStandIn.Run(CommandStandIn.NameOf(typeof(T)), uiApp, setSettingsPath);
    }

    /// <summary>
    /// A command that the menus create and start: new T().Start(uiApp, setSettingsPath, silent).
    /// </summary>
    public abstract class StandInCommand
    {
        public void Start(UIApplication uiApp, Action setSettingsPath, bool silent) =>
            CommandStandIn.Run(CommandStandIn.NameOf(GetType()), uiApp, setSettingsPath);
    }
}
