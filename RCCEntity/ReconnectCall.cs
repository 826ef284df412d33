/*
 * Request pairing a held call and device with an active call and device, four strings in the same
 * shape as TransferCall.
 */
namespace RCCEntity
{
    public class ReconnectCall : RequestBase
    {
        public string HeldCallID
        { get; set; }

        public string HeldDeviceID
        { get; set; }

        public string ActiveCallID
        { get; set; }

        public string ActiveDeviceID
        { get; set; }
    }
}
