/*
 * Event pairing a busy flag, false by default, with a target device ID.
 */
namespace RCCEntity
{
    public class DeviceBusyEvent : EventBase
    {
        public bool IsBusy
        { get; set; }

        public string TargetDeviceId
        { get; set; }
    }
}
