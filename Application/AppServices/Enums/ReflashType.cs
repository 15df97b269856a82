/*
 * Three reflash kinds: Upgrade is zero and the default, Promotion is one, Demotion is two.
 */
namespace Dorvevia.G3.Application.AppServices.Enums
{
    public enum ReflashType
    {
        Upgrade,

        Promotion,

        Demotion
    }
}
