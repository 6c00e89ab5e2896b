// Stand-in for Prism.Events.IEventAggregator (the Prism library, which the package registry here
// does not serve): the type the settings hold; nothing publishes through it yet.
namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}
