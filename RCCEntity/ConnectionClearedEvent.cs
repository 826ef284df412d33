/*
 * Event that adds only the releasing device's identifier to the EventBase fields.
 */
namespace RCCEntity
{
    public class ConnectionClearedEvent : EventBase
    {
        public string ReleasingDevice
        { get; set; }
    }
}
