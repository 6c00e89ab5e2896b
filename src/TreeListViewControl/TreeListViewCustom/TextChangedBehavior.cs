namespace TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Behaviour of the tree list view's text cells; created by the preloader.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
