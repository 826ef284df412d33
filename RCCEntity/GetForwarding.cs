/*
 * Request holding a single Device string, the same shape as GetDoNotDisturb.
 */
namespace RCCEntity
{
    public class GetForwarding : RequestBase
    {
        public string Device
        { get; set; }
    }
}
