/*
 * Event that adds only the holding device's ID to the EventBase fields.
 */
namespace RCCEntity
{
    public class HeldEvent : EventBase
    {
        public string HoldingDevice
        { get; set; }
    }
}
