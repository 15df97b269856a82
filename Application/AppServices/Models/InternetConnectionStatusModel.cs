/*
 * Pairs an internet online flag with a server status; the defaults are false and the server-online
 * value, which is the enum's zero.
 */
using Dorvevia.G3.Application.AppServices.Enums;

namespace Dorvevia.G3.Application.AppServices.Models
{
    public class InternetConnectionStatusModel
    {
        public bool IsInternetConnectionOnline { get; set; }

        public InternetConnectionStatusEnum ConnectionStatus { get; set; }
    }
}
