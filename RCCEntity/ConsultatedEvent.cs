/*
 * Event pairing a consulted flag, false by default, with a target device ID.
 */
namespace RCCEntity
{
    public class ConsultatedEvent : EventBase
    {
        public bool IsConsultated
        { get; set; }

        public string TargetDeviceId
        { get; set; }
    }
}
