/*
 * Sets the global frame host type, tool material and open-all-tree flag in the constructor for the
 * length of a using block.
 */
using System;
using Autodesk.Revit.DB.Structure;
using MiroFen.Revit.FramingExtensions4D;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses;

namespace MiroFen.Tests
{
    /// <summary>
    /// Sets the framing tool's global state for one test and puts the defaults back afterwards.
    /// </summary>
    public sealed class FramingState : IDisposable
    {
        public FramingState(FrameHostType host = FrameHostType.WallFrame,
            StructuralMaterialType material = StructuralMaterialType.Wood, bool openAllTree = false)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.TOOL_MATERIAL = material;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAllTree;
        }

        /// <summary>
        /// Writes wall frame, wood and false regardless of what was set before construction, so an
        /// outer FramingState's values are not brought back.
        /// </summary>
        public void Dispose()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }
    }
}
