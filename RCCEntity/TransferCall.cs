/*
 * Request pairing a held call and device with an active call and device as four strings.
 */
namespace RCCEntity
{
    public class TransferCall : RequestBase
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
