/*
 * Holds one Revit dimension together with one independent tag as a single mutable pair, stored
 * exactly as given.
 */
using Autodesk.Revit.DB;

namespace MiroFen.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;

public class DimensionAndTag
{
    public Dimension Dimension { get; set; }
    public IndependentTag Tag { get; set; }

    public DimensionAndTag(Dimension dimension, IndependentTag tag)
    {
        Dimension = dimension;
        Tag = tag;
    }
}
