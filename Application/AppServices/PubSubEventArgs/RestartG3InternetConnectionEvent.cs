/*
 * Prism pub-sub event whose subscribers receive an UpdaterType payload.
 */
using Dorvevia.G3.Application.AppServices.Enums;
using Microsoft.Practices.Prism.PubSubEvents;

namespace Dorvevia.G3.Application.AppServices.PubSubEventArgs
{
    public class RestartG3InternetConnectionEvent : PubSubEvent<UpdaterType> { }
}
