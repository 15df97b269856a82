/*
 * Empty interface with no members; it serves only as a type.
 */
namespace Dorvevia.G3.Framework.Interfaces.Personality
{
    public interface IPersonalityService
    {
    }
}
