namespace MiroFen.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// A tab shown for a node of a configuration tree.
    /// </summary>
    public interface ITreeViewTabProvider
    {
    }
}
