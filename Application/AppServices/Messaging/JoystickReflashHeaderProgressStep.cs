/*
 * Joystick version of the header step message; its defaults are Select and false, the zero values
 * of their types.
 */
using Dorvevia.G3.Application.AppServices.Enums;

namespace Dorvevia.G3.Application.AppServices.Messaging
{
    public class JoystickReflashHeaderProgressStep
    {
        public JoystickReflashProgressStep ProgressStep { get; set; }

        public bool Show { get; set; }
    }
}
