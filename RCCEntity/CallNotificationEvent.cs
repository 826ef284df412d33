/*
 * Event with caller and called numbers and names and a call state as strings; unlike
 * CallInfoChangeEvent it has no connected-party fields.
 */
namespace RCCEntity
{
    public class CallNotificationEvent : EventBase
    {
        public string CallerNumber
        { get; set; }

        public string CalledNumber
        { get; set; }

        public string CallState
        { get; set; }

        public string CallerName
        { get; set; }

        public string CalledName
        { get; set; }
    }
}
