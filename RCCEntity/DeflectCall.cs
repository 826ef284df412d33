/*
 * Request holding a call ID, a device ID and the new destination as strings.
 */
namespace RCCEntity
{
    public class DeflectCall : RequestBase
    {
        public string CallID
        { get; set; }

        public string DeviceID
        { get; set; }

        public string NewDestination
        { get; set; }
    }
}
