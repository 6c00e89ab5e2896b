using System;

namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// A dialog's view model: asked to close, it tells its view, with true for OK and false for
    /// cancel.
    /// </summary>
    public abstract class ViewModelBaseForDetails
    {
        public event Action<bool> Close;

        public void CloseView(bool result) => Close?.Invoke(result);
    }
}
