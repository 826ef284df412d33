/*
 * Request holding a call ID, a device ID and a consulted device ID as strings.
 */
namespace RCCEntity
{
    public class ConsultationCall : RequestBase
    {
        public string CallID
        { get; set; }

        public string DeviceID
        { get; set; }

        public string ConsultedDevice
        { get; set; }
    }
}
