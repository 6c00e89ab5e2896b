using System.Collections.Generic;
using MiroFen.Revit.CLT.Core;
using MiroFen.Revit.FramingDimensioning.Common.Executors;

namespace MiroFen.Revit.CLT.Commands.AddModifyElements
{
    /// <summary>
    /// The floating menu of the additional frame elements (CLT edition).
    /// </summary>
    public class AddModifyElementsVM : FloatingMenuViewModel<AddModifyElementsVM>
    {
        private const string Icons = "pack://application:,,,/MiroFen.Revit.WallPlus;component/Resources/AddModifyElementsIcons/";

        public AddModifyElementsVM(FramingSettingsPathsInjector framingSettingsPathsInjectorCLT)
            : base(framingSettingsPathsInjectorCLT, "AddModifyElements")
        {
        }

        public override IEnumerable<TaskAction> CreateTaskActions()
        {
            yield return WallToolEntry(WallPlus.Commands.cAddVerAditionalElement.Start, "cAddVerAditionalElement", Icons + "1_Add_Vertical_Element_16.png");
            yield return WallToolEntry(WallPlus.Commands.cAddAditionalElement.Start, "cAddAditionalElement", Icons + "2_Add_Horizontal_Element_16.png");
            yield return WallToolEntry(WallPlus.Commands.cAddCopiedElementToFrame.Start, "cAddCopiedElementToFrame", Icons + "3_Add_Copied_Element_16.png");
            yield return WallToolEntry(WallPlus.Commands.AddAdditional.cFrameByLines.Start, "cFrameByLines", Icons + "10_Frame_by_Line_16.png");
            yield return WallToolEntry((uiApp, setSettingsPath, _) => WallPlus.Commands.cModifyBraceOrAdditionalMember.Execute(uiApp, setSettingsPath),
                "cModifyBraceOrAdditionalMember", Icons + "11_Modify_Additional_Element_16.png");
        }
    }
}
