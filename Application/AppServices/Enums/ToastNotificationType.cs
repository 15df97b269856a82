/*
 * Three toast kinds; DownloadComplete is zero and so the default.
 */
namespace Dorvevia.G3.Application.AppServices.Enums
{
    public enum ToastNotificationType
    {
        DownloadComplete,

        DownloadInterrupted,

        UpdatesAvailable
    }
}
