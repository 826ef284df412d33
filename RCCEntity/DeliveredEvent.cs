/*
 * Event naming the alerting, calling and called devices on top of the EventBase fields.
 */
namespace RCCEntity
{
    public class DeliveredEvent :  EventBase
    {
        public string AlertingDevice
        { get; set; }

        public string CallingDevice
        { get; set; }

        public string CalledDevice
        { get; set; }
    }
}
