/*
 * Event with caller, called and connected numbers and names plus a State string; it holds the same
 * data as CallInfoChangeEvent but names the state property State.
 */
namespace RCCEntity
{
    public class CallStateEvent : EventBase
    {
        public string CallerNumber
        { get; set; }

        public string CalledNumber
        { get; set; }

        public string ConnectedNumber
        { get; set; }

        public string State
        { get; set; }

        public string CallerName
        { get; set; }

        public string CalledName
        { get; set; }

        public string ConnectedName
        { get; set; }
    }
}
