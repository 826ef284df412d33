/*
 * Response holding a device and two call IDs, one labelled original and one new, all as strings.
 */
namespace RCCEntity
{
    public class ConferencedEventResponse : ResponseBase
    {
        public string Device
        { get; set; }

        public string OrgCall_ID
        { get; set; }

        public string NewCall_ID
        { get; set; }
    }
}
