namespace MiroFen.Revit.TrussRT
{
    public partial class Core
    {
        /// <summary>
        /// Selecciona el primer elemento de la selección cuya familia empieza por el prefijo de rejilla, y le aplica los cambios de modo
        /// </summary>
        private void Modify3DGrid(bool auto, string trussmode)
        {
            Ac.Mui.MuiProgress.Status("Reading model...");
            var elements = MiroFen.ElementUtils.SelectionUtils.GetSelectionElements(uiApp.ActiveUIDocument);
            Autodesk.Revit.DB.FamilyInstance truss = null;
            foreach (var element in elements)
            {
                // Selected elements that are not placed family instances have no family name to
                // test, so they are skipped.
                if (element is not Autodesk.Revit.DB.FamilyInstance fi)
                    continue;
                
                if (MiroFen.Utilities.StringUtils.CompareByLeft(fi.Symbol.Family.Name, FAMILY_GRID_LEFTPART))
                {
                    truss = fi;
                    // Only the first match in selection order is used; any other grid instances in
                    // the selection are ignored.
                    break;
                }
            }
            // The overload is called even when nothing matched, so it receives a null truss.
            Modify3DGrid(truss, auto, trussmode);
        }

    }

}
