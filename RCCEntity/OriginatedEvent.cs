/*
 * Event naming the calling and called devices on top of the EventBase fields.
 */
namespace RCCEntity
{
    public class OriginatedEvent : EventBase
    {
        public string CallingDevice
        { get; set; }

        public string CalledDevice
        { get; set; }
    }
}
