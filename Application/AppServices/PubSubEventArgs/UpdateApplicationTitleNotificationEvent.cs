/*
 * Prism pub-sub event that delivers a string payload to its subscribers.
 */
using Microsoft.Practices.Prism.PubSubEvents;

namespace Dorvevia.G3.Application.AppServices.PubSubEventArgs
{
    public class UpdateApplicationTitleNotificationEvent : PubSubEvent<string> { }
}
