/*
 * Picks which dependency-injection container the factory builds; Unity is zero, and so the
 * default.
 */
namespace Dorvevia.G3.Application.AppServices.Enums
{
    public enum IocContainer
    {
        Unity,
        LightInject
    }
}
