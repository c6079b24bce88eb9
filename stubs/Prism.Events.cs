// Stand-in for the Prism event aggregator (Prism.Events, not served): only the types that the parts name.
namespace Prism.Events
{
    public interface IEventAggregator
    {
    }

    /// <summary>An event that carries a payload to its subscribers; nothing publishes it here.</summary>
    public class PubSubEvent<TPayload>
    {
    }
}
