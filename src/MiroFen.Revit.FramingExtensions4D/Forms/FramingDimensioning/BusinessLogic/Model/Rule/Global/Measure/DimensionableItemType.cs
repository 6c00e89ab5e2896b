namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure
{
    /// <summary>
    /// What a dimension measures.
    /// </summary>
    public enum DimensionableItemType
    {
        /// <summary>
        /// HorizontalElements is 0, so an unset value of this type reads as HorizontalElements.
        /// </summary>
        HorizontalElements,
        HorizontalElementEnds,
        OuterOpening,
        HorizontalHeadEnds,
        TemplateDefault,
        SplitCut,
        NonStandartCut,
        UsersCuts,
        VerticalCuts,
        WallOuterSpaces
    }
}
