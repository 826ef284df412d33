/*
 * Response carrying a fault code, a fault string and a detail, all as strings.
 */
namespace RCCEntity
{
    public class FaultResponse : ResponseBase
    {
        public string FaultCode
        { get; set; }

        public string FaultString
        { get; set; }

        public string Detail
        { get; set; }
    }
}
