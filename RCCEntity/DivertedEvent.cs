/*
 * Event naming the diverting, calling and called devices and the new destination, all as strings
 * added to the EventBase fields.
 */
namespace RCCEntity
{
    public class DivertedEvent : EventBase
    {
        public string DivertingDevice
        { get; set; }

        public string NewDestination
        { get; set; }

        public string CallingDevice
        { get; set; }

        public string CalledDevice
        { get; set; }
    }
}
