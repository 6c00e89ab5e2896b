/*
 * Load creates and discards one instance of each listed type, so the runtime loads their
 * assemblies and runs their constructors ahead of use.
 */
namespace MiroFen.Wpf.Preload
{
    public static class Preloader
    {
        public static void Load()
        {
            new Extensions.WpfStylesPreload();
            new Styles.WpfStylesPreload();
            new Controls.Preload();
            new Common.Preload();

            // No instance is kept, so only the side effects of construction matter here.
            new Ac.WpfControls.IntegerUpDown();
            new TreeListViewControl.TreeListViewCustom.TextChangedBehavior();
            new HelpWindow.ToolTipModlessWindow.HelpItem();
            new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();
        }
    }
}
