// Stand-in for the host's structural API (Revit): the materials a structural element can have.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined,
        Steel,
        Concrete,
        Wood
    }
}
