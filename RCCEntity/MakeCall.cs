/*
 * Request holding the calling device and the called directory number as strings.
 */
namespace RCCEntity
{
    public class MakeCall :RequestBase
    {
        public string CallingDevice
        { get; set; }

        public string CalledDirectoryNumber
        { get; set; }
    }
}
