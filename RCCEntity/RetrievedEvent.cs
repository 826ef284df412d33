/*
 * Event that adds only the retrieving device's ID to the EventBase fields.
 */
namespace RCCEntity
{
    public class RetrievedEvent : EventBase
    {
        public string RetrievingDevice
        { get; set; }
    }
}
