/*
 * Event carrying the do-not-disturb state as a string rather than a bool.
 */
namespace RCCEntity
{
    public class DoNotDisturbEvent : EventBase
    {
        public string DoNotDisturbOn
        { get; set; }
    }
}
