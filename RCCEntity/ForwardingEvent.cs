/*
 * Event carrying the forwarding type, status and target as strings.
 */
namespace RCCEntity
{
    public class ForwardingEvent : EventBase
    {
        public string ForwardingType
        { get; set; }

        public string ForwardStatus
        { get; set; }

        public string ForwardTo
        { get; set; }
    }
}
