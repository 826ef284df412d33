/*
 * Base shared by the event classes, giving each one the device, cause, local connection info,
 * monitor cross-reference and call IDs as strings.
 */
namespace RCCEntity
{
    public class EventBase :EntityBase
    {
        public string DeviceID
        { get; set; }

        public string Cause
        { get; set; }

        public string LocalConnectionInfo
        { get; set; }

        public string MonitorCrossRefID
        { get; set; }

        public string CallID
        { get; set; }
    }
}
