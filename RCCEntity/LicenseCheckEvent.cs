/*
 * Event that adds one validity flag, which stays false unless set.
 */
namespace RCCEntity
{
    public class LicenseCheckEvent : EventBase
    {
        public bool IsValid
        { get; set; }
    }
}
