/*
 * Two server-reachability states: online is zero, and so the default; offline is one.
 */
namespace Dorvevia.G3.Application.AppServices.Enums
{
    public enum InternetConnectionStatusEnum
    {
        DorveviaServerOnline,

        DorveviaServerOffline
    }
}
