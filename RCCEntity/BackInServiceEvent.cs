/*
 * Event type that adds no fields and carries only the EventBase properties.
 */
namespace RCCEntity
{
    public class BackInServiceEvent :EventBase
    {

    }
}
