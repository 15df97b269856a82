/*
 * Prism pub-sub event whose subscribers receive a CloseApplication payload.
 */
using Dorvevia.G3.Application.AppServices.Messaging;
using Microsoft.Practices.Prism.PubSubEvents;

namespace Dorvevia.G3.Application.AppServices.PubSubEventArgs
{
    public class CloseApplicationNotificationEvent : PubSubEvent<CloseApplication> { }
}
