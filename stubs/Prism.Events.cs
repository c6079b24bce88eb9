// Stand-in for the Prism event aggregator (Prism.Events, not served): only the types that the parts name.
namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}
