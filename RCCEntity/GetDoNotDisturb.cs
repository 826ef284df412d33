/*
 * Request holding a single string named Device rather than DeviceID.
 */
namespace RCCEntity
{
    public class GetDoNotDisturb : RequestBase
    {
        public string Device
        { get; set; }
    }
}
