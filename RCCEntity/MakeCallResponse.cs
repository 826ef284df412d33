/*
 * Response returning a call ID and a device ID, like ConsultationCallResponse.
 */
namespace RCCEntity
{
    public class MakeCallResponse : ResponseBase
    {
        public string CallID
        { get; set; }

        public string DeviceID
        { get; set; }
    }
}
