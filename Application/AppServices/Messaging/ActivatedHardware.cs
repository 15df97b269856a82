/*
 * Message holding one selected hardware type, given to the constructor and still writable
 * afterwards through its public setter.
 */
using Dorvevia.G3.Framework.Interfaces.Transport;

namespace Dorvevia.G3.Application.AppServices.Messaging
{
    public class ActivatedHardware
    {
        public ActivatedHardware(ConnectedHardwareTypes selectedHardware)
        {
            SelectedHardware = selectedHardware;
        }

        public ConnectedHardwareTypes SelectedHardware { get; set; }
    }
}
