/*
 * Response carrying the forwarding type, status and ForwardDN as strings; ForwardingEvent calls
 * the same target ForwardTo.
 */
namespace RCCEntity
{
    public class GetForwardingResponse : ResponseBase
    {
        public string ForwardingType
        { get; set; }

        public string ForwardStatus
        { get; set; }

        public string ForwardDN
        { get; set; }
    }
}
