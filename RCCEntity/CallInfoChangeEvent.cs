/*
 * Event carrying caller, called and connected numbers and names plus a call state, all as plain
 * strings that stay null unless set; the inherited EventBase fields identify the device and call.
 */
namespace RCCEntity
{
    public class CallInfoChangeEvent : EventBase
    {
        public string ConnectedNumber
        { get; set; }

        public string CallerNumber
        { get; set; }

        public string CallerName
        { get; set; }

        public string CalledNumber
        { get; set; }

        public string CallState
        { get; set; }

        public string ConnectedName
        { get; set; }

        public string CalledName
        { get; set; }
    }
}
