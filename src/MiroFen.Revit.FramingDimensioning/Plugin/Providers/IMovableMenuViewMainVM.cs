using System.Collections.Generic;
using MiroFen.Revit.FramingDimensioning.Common.Executors;

namespace MiroFen.Revit.FramingDimensioning.Plugin.Providers
{
    /// <summary>
    /// A menu shown in a floating window: its title and its entries.
    /// </summary>
    public interface IMovableMenuViewMainVM
    {
        string Title { get; }

        IEnumerable<TaskAction> CreateTaskActions();
    }
}
