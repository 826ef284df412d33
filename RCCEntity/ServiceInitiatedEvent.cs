/*
 * Event that adds a DeviceIdentifier string alongside the inherited DeviceID.
 */
namespace RCCEntity
{
    public class ServiceInitiatedEvent :EventBase
    {
        public string DeviceIdentifier
        { get; set; }
    }
}
