/*
 * Request holding a device, a forwarding type, an activation flag kept as a string, and a forward
 * target.
 */
namespace RCCEntity
{
    public class SetForwarding : RequestBase
    {
        public string Device
        { get; set; }

        public string ForwardingType
        { get; set; }

        public string ActivateForward
        { get; set; }

        //what to forward to
        public string ForwardDN
        { get; set; }
    }
}
