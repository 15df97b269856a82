/*
 * Six joystick reflash steps in declared order, from Select at zero to Review at five.
 */
namespace Dorvevia.G3.Application.AppServices.Enums
{
    public enum JoystickReflashProgressStep
    {
        Select,

        Modules,

        Hull,

        Caution,

        Reflash,

        Review,
    }
}
