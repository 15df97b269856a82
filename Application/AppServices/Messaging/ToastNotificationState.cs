/*
 * Bundles what a toast needs: its kind, the updater it concerns, message and button texts, an
 * image style, and flags for stickiness, download interruption and which parts to show. Nothing is
 * set by default, so texts start null, flags false, and enums at their zero values.
 */
using Dorvevia.G3.Application.AppServices.Enums;

namespace Dorvevia.G3.Application.AppServices.Messaging
{
    public class ToastNotificationState
    {
        public ToastNotificationType NotificationType { get; set; }

        public UpdaterType UpdaterType { get; set; }

        public string PrimaryMessageText { get; set; }

        public string SubMessageText { get; set; }

        public string PrimaryButtonText { get; set; }

        public string SecondaryButtonText { get; set; }

        public bool DownloadInterrupted { get; set; }

        public bool IsSticky { get; set; }

        public bool ShowClose { get; set; }
        

        public ToastImageStyle ToastImageStyle { get; set; }

        public bool ShowImage { get; set; }

        public bool ShowPrimaryButton { get; set; }

        public bool ShowSecondaryButton { get; set; }
    }
}
