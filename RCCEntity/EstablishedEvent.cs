/*
 * Event naming the answering, calling and called devices on top of the EventBase fields.
 */
namespace RCCEntity
{
    public class EstablishedEvent : EventBase
    {
        public string AnsweringDevice
        { get; set; }

        public string CallingDevice
        { get; set; }

        public string CalledDevice
        { get; set; }
    }
}
