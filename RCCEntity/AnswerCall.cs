/*
 * Request holding a call ID and a device ID, both null until set.
 */
namespace RCCEntity
{
    public class AnswerCall : RequestBase
    {
        public string CallID
        { get; set; }

        public string DeviceID
        { get; set; }
    }
}
