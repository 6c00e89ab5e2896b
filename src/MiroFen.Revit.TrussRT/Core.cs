using Autodesk.Revit.UI;

namespace MiroFen.Revit.TrussRT
{
    /// <summary>
    /// Works on the 3D truss grid families of the active document.
    /// </summary>
    public partial class Core
    {
        /// <summary>
        /// Truss grid families are the ones whose name starts with this.
        /// </summary>
        private const string FAMILY_GRID_LEFTPART = "3D Grid";

        private readonly UIApplication uiApp;

        public Core(UIApplication uiApp)
        {
            this.uiApp = uiApp;
        }
    }
}
