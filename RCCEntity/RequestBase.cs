/*
 * Base for the request classes, adding session and invoke ID strings to EntityBase.
 */
namespace RCCEntity
{
    public class RequestBase :EntityBase
    {
        public string SessionID{ get; set; }
        public string InvokeID { get; set; }
    }
}
