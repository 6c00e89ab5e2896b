using System.Windows;

namespace MiroFen.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window once its content is built, before it is shown.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
