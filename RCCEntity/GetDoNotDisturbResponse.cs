/*
 * Response carrying the do-not-disturb state as a string, matching DoNotDisturbEvent.
 */
namespace RCCEntity
{
    public class GetDoNotDisturbResponse : ResponseBase
    {
        public string DoNotDisturbOn
        { get; set; }
    }
}
