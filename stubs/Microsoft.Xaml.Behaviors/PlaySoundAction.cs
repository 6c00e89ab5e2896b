// Stand-in for Microsoft.Xaml.Behaviors.Media.PlaySoundAction (the XAML behaviors library, which
// the package registry here does not serve): only the constructor the preloader calls.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
