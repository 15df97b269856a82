/*
 * Three navigation states; Ignore is zero, so an unset field of this type holds Ignore.
 */
namespace Dorvevia.G3.Application.AppServices.Enums
{
    public enum NavigationState
    {
        Ignore,

        Disabled,

        Enabled
    }
}
