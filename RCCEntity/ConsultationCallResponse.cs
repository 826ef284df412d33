/*
 * Response returning a call ID and a device ID as strings.
 */
namespace RCCEntity
{
    public class ConsultationCallResponse : ResponseBase
    {
        public string CallID
        { get; set; }

        public string DeviceID
        { get; set; }
    }
}
