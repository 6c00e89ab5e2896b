using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace MiroFen.ElementUtils
{
    public static class SelectionUtils
    {
        /// <summary>
        /// The selected elements, in selection order.
        /// </summary>
        public static List<Element> GetSelectionElements(UIDocument uiDoc)
        {
            return uiDoc.Selection.GetElementIds().Select(uiDoc.Document.GetElement).Where(e => e != null).ToList();
        }

        /// <summary>
        /// The selected elements that the filter allows, in selection order.
        /// </summary>
        public static List<Element> GetElementsFromSelection(UIDocument uiDoc, ISelectionFilter filter)
        {
            return GetSelectionElements(uiDoc).Where(filter.AllowElement).ToList();
        }
    }
}
