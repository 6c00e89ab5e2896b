// Stand-ins for the roof framing engine's commands (see stubs/StandInCommand.cs): each prints its
// name, the selection it ran on and its settings folder.
using MiroFen.Revit.StandIns;

namespace MiroFen.Revit.RoofPlus.Commands
{
    /// <summary>
    /// Each only prints in place of the engine's work, under a name like
    /// RoofPlus.Commands.cFrameWallEnds.
    /// </summary>
    public class cFrameWallEnds : StaticStandInCommand<cFrameWallEnds> { }
    public class cAddSecondaryFrame : StaticStandInCommand<cAddSecondaryFrame> { }
    public class cFrameNailerLayers : StaticStandInCommand<cFrameNailerLayers> { }
    public class cFrameSidingLayers : StaticStandInCommand<cFrameSidingLayers> { }
    public class cUpdateFrame : StaticStandInCommand<cUpdateFrame> { }
    public class cChangeToDefaultWallFraming : StaticStandInCommand<cChangeToDefaultWallFraming> { }
    public class cSplitParts : StaticStandInCommand<cSplitParts> { }
    public class cUpdatePartsParameters : StaticStandInCommand<cUpdatePartsParameters> { }
    public class cSplitRoofToPanels : StaticStandInCommand<cSplitRoofToPanels> { }
}

namespace MiroFen.Revit.RoofPlus.Commands.Sheathing
{
    public class cModifyPartSplit : StaticStandInCommand<cModifyPartSplit> { }
}

namespace MiroFen.Revit.RoofPlus.Commands.Studs
{
    public class cRestoreDeletedElements : StaticStandInCommand<cRestoreDeletedElements> { }
}
