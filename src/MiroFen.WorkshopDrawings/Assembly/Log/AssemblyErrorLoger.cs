/*
 * Keeps one process-wide list that Log appends to once per call. It stores each element's id, not
 * the element itself, and nothing here clears the list or merges repeats.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using MiroFen.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

namespace MiroFen.WorkshopDrawings.Assembly.Log
{
    /// <summary>
    /// Collects what went wrong while assemblies were made, for the assembly error report.
    /// </summary>
    public static class AssemblyErrorLoger
    {
        public class Entry
        {
            public ReportItemType Type { get; set; }
            public ElementId ElementId { get; set; }
            public string Message { get; set; }
        }

        public static List<Entry> Entries { get; } = new List<Entry>();

        public static void Log(ReportItemType type, Element element, string message)
        {
            // A null element gives an entry with a null ElementId instead of failing.
            Entries.Add(new Entry { Type = type, ElementId = element?.Id, Message = message });
        }
    }
}
