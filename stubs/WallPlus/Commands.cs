// Stand-ins for the wall framing engine's commands (see stubs/StandInCommand.cs): each prints its
// name, the selection it ran on and its settings folder.
using System;
using Autodesk.Revit.UI;
using MiroFen.Revit.StandIns;

namespace MiroFen.Revit.WallPlus.Commands
{
    /// <summary>
    /// Each only prints in place of the engine's work, under a name like
    /// WallPlus.Commands.cFrameWallEnds, which keeps it apart from the RoofPlus class with the same
    /// short name.
    /// </summary>
    public class cFrameWallEnds : StaticStandInCommand<cFrameWallEnds> { }
    public class cAddSecondaryFrame : StaticStandInCommand<cAddSecondaryFrame> { }
    public class cFrameNailerLayers : StaticStandInCommand<cFrameNailerLayers> { }
    public class cFrameSidingLayers : StaticStandInCommand<cFrameSidingLayers> { }
    public class cChageOpeningParametersDEBUG : StaticStandInCommand<cChageOpeningParametersDEBUG> { }
    public class cUpdateFrame : StaticStandInCommand<cUpdateFrame> { }
    public class cChangeToDefaultWallFraming : StaticStandInCommand<cChangeToDefaultWallFraming> { }
    public class cDeleteFrame : StaticStandInCommand<cDeleteFrame> { }
    public class cSplitParts : StaticStandInCommand<cSplitParts> { }
    public class cUpdatePartsParameters : StaticStandInCommand<cUpdatePartsParameters> { }
    public class cAddVerAditionalElement : StaticStandInCommand<cAddVerAditionalElement> { }
    public class cAddAditionalElement : StaticStandInCommand<cAddAditionalElement> { }
    public class cAddCopiedElementToFrame : StaticStandInCommand<cAddCopiedElementToFrame> { }
    public class cCutBeams : StaticStandInCommand<cCutBeams> { }

    /// <summary>
    /// These are started through Execute rather than Start; they also only print and do not read
    /// the silent flag.
    /// </summary>
    public static class cAutoAddFrameSupport
    {
        public static void Execute(UIApplication uiApp, Action setSettingsPath, bool silent) =>
            CommandStandIn.Run(CommandStandIn.NameOf(typeof(cAutoAddFrameSupport)), uiApp, setSettingsPath);
    }

    public static class cAddFrameSupport
    {
        public static void Execute(UIApplication uiApp, Action setSettingsPath, bool silent) =>
            CommandStandIn.Run(CommandStandIn.NameOf(typeof(cAddFrameSupport)), uiApp, setSettingsPath);
    }

    public static class cModifyBraceOrAdditionalMember
    {
        public static void Execute(UIApplication uiApp, Action setSettingsPath) =>
            CommandStandIn.Run(CommandStandIn.NameOf(typeof(cModifyBraceOrAdditionalMember)), uiApp, setSettingsPath);
    }
}

namespace MiroFen.Revit.WallPlus.Commands.Modify
{
    public class cModifyFrame : StaticStandInCommand<cModifyFrame> { }
}

namespace MiroFen.Revit.WallPlus.Commands.AddAdditional
{
    public class cFrameByLines : StaticStandInCommand<cFrameByLines> { }
}

namespace MiroFen.Revit.WallPlus.Commands.Sheathing
{
    public class cModifyPartSplit : StaticStandInCommand<cModifyPartSplit> { }
    public class cResetParts : StaticStandInCommand<cResetParts> { }
}

namespace MiroFen.Revit.WallPlus.Commands.Studs
{
    public class cDeleteElements : StaticStandInCommand<cDeleteElements> { }
    public class cRestoreDeletedElements : StaticStandInCommand<cRestoreDeletedElements> { }
    public class cMoveStuds : StaticStandInCommand<cMoveStuds> { }
    public class cRestoreMovedStuds : StaticStandInCommand<cRestoreMovedStuds> { }
}
