/*
 * Event naming the failing, calling and called devices as strings.
 */
namespace RCCEntity
{
    public class FailedEvent : EventBase
    {
        public string FailingDevice
        { get; set; }

        public string CallingDevice
        { get; set; }

        public string CalledDevice
        { get; set; }
    }
}
