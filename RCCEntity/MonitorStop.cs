/*
 * Request holding only a device ID besides the inherited session and invoke IDs.
 */
namespace RCCEntity
{
    public class MonitorStop : RequestBase
    {
        public string DeviceID
        { get; set; }
    }
}
