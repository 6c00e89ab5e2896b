using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MiroFen.ElementUtils;
using MiroFen.Revit.CLT.Core;
using MiroFen.Utilities.Extensions;

namespace MiroFen.Revit.CLT.BL
{
    /// <summary>
    /// Runs one framing command per host category: each command gets, as its selection, only the
    /// collected elements of its categories, and the settings of its tool.
    /// </summary>
    public class FramingToolCommandExecutor
    {
        private const long Walls = -2000011;
        private const long Floors = -2000032;
        private const long Roofs = -2000035;
        private const long Ceilings = -2000038;

        private readonly UIApplication _uiApp;
        private readonly UIDocument _uiDoc;
        private readonly FramingSettingsPathsInjector _injector;
        private List<Element> _hosts = new List<Element>();
        private List<FamilyInstance> _frames = new List<FamilyInstance>();

        public FramingToolCommandExecutor(UIApplication uiApp, UIDocument uiDoc, FramingSettingsPathsInjector injector)
        {
            _uiApp = uiApp;
            _uiDoc = uiDoc;
            _injector = injector;
        }

        /// <summary>
        /// Collects the selected walls, floors, ceilings and roofs.
        /// </summary>
        public void SetSelectedHosts()
        {
            _hosts = SelectionUtils.GetSelectionElements(_uiDoc).Where(IsHost).ToList();
            _frames = new List<FamilyInstance>();
        }

        /// <summary>
        /// Collects the selected hosts, the hosts of the selected frame members, and all the frame
        /// members of those hosts.
        /// </summary>
        public void SetWallAndFramesElements()
        {
            _hosts = SelectionUtils.GetSelectionElements(_uiDoc)
                .Select(e => IsHost(e) ? e : (e as FamilyInstance)?.Host)
                .Where(h => h != null && IsHost(h)).Distinct().ToList();
            _frames = _uiDoc.Document.Elements.OfType<FamilyInstance>().Where(f => _hosts.Contains(f.Host)).ToList();
        }

        public void CallHostsCommand(Action<UIApplication, Action, bool> start, params long[] categoryIds)
        {
            Call(start, categoryIds, false);
        }

        public void CallHostsAndFramesCommand(Action<UIApplication, Action, bool> start, params long[] categoryIds)
        {
            Call(start, categoryIds, true);
        }

        /// <summary>
        /// Runs the command even when none of the collected elements is of its categories, and
        /// gives the user's selection back afterwards.
        /// </summary>
        private void Call(Action<UIApplication, Action, bool> start, long[] categoryIds, bool withFrames)
        {
            var hosts = _hosts.Where(h => categoryIds.Contains(h.Category.Id.IntOrLong())).ToList();
            var elements = withFrames ? hosts.Concat(_frames.Where(f => hosts.Contains(f.Host))) : hosts;
            var userSelection = _uiDoc.Selection.GetElementIds();
            _uiDoc.Selection.SetElementIds(elements.Select(e => e.Id).ToList());
            try
            {
                start(_uiApp, SettingsSetter(categoryIds[0]), false);
            }
            finally
            {
                _uiDoc.Selection.SetElementIds(userSelection);
            }
        }

        private Action SettingsSetter(long categoryId)
        {
            switch (categoryId)
            {
                case Walls:
                    return _injector.SetWallToolSettingsPath;
                case Roofs:
                    return _injector.SetRoofToolSettingsPath;
                default:
                    return _injector.SetFloorToolSettingsPath;
            }
        }

        private static bool IsHost(Element element)
        {
            var category = element.Category?.Id.IntOrLong();
            return category == Walls || category == Floors || category == Roofs || category == Ceilings;
        }
    }
}
