/*
 * Request holding the call and device to pick up plus the requesting device, all as strings.
 */
namespace RCCEntity
{
    public class DirectPickup : RequestBase
    {
        public string PickUpCallID
        { get; set; }

        public string PickUpDeviceID
        { get; set; }

        public string RequestingDevice
        { get; set; }
    }
}
