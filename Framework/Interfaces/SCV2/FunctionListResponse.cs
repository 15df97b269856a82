/*
 * Adds no members to BasicResponse and differs from it by type alone.
 */
namespace Dorvevia.G3.Framework.Interfaces.SCV2
{
    public class FunctionListResponse : BasicResponse
    {
    }
}
