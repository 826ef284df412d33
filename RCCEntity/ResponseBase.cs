/*
 * Empty base for the response classes that adds nothing to EntityBase.
 */
namespace RCCEntity
{
    public class ResponseBase: EntityBase
    {
    }
}
