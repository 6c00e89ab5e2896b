// Stand-ins for the truss engine's commands (see stubs/StandInCommand.cs): each prints its name,
// the selection it ran on and its settings folder.
using MiroFen.Revit.StandIns;

namespace MiroFen.Revit.TrussRT.Commands
{
    /// <summary>
    /// Each only prints in place of the engine's work, under a name like
    /// TrussRT.Commands.InsertTruss, and does not read the silent flag.
    /// </summary>
    public class InsertTruss : StandInCommand { }
    public class CreateSectionView : StandInCommand { }
    public class CreateTrussFromProfile : StandInCommand { }
    public class ModifyTrussReplaceWithNew : StandInCommand { }
    public class ReplaceTrussWithTrussTypeFromProject : StandInCommand { }
    public class ReplaceTrussWithTrussTypeFromOtherTrussType : StandInCommand { }
    public class TrimExtendTruss : StandInCommand { }
    public class UpdateMultiPanelTruss : StandInCommand { }
    public class CopyTruss : StandInCommand { }
    public class AutoCopyOnlyTwoTruss : StandInCommand { }
    public class DeleteTrussesByGrid : StandInCommand { }
    public class cSelectChords : StandInCommand { }
    public class CalculateTrussVolume : StandInCommand { }
    public class SortTrusses : StandInCommand { }
    public class SortTrussElementsById : StandInCommand { }
    public class SortTrussElementsByMark : StandInCommand { }
    public class SortStrFramingStartToEnd : StandInCommand { }
    public class CreateAssembly : StandInCommand { }
    public class UpdateAssembly : StandInCommand { }
    public class DisAssembleAssembly : StandInCommand { }
}
