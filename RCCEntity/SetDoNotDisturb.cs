/*
 * Request holding a device ID and a do-not-disturb value given as a string.
 */
namespace RCCEntity
{
    public class SetDoNotDisturb : RequestBase
    {
        public string DeviceID
        { get; set; }

        //same as in event
        public string DoNotDisturbOn
        { get; set; }
    }
}
