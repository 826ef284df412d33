/*
 * Request holding a call ID, a device ID and a transfer target as strings.
 */
namespace RCCEntity
{
    public class SingleStepTransferCall : RequestBase
    {
        public string CallID
        { get; set; }

        public string DeviceID
        { get; set; }

        public string TransferredTo
        { get; set; }
    }
}
