/*
 * Holds the display and progress state of one updater action item: button text and flags, error
 * and pause details, download progress such as the current part, and where the file is saved.
 * Every member but one is an auto-property, and most keep their type's default value.
 */
using Dorvevia.G3.Application.AppServices.Enums;

namespace Dorvevia.G3.Application.AppServices.Models
{
    public class UpdaterActionItemStateModel
    {
        public ActionItemStateEnum ActionItemStateEnum { get; set; }

        public string ActionButtonText { get; set; }

        public string ActionText { get; set; }

        public int Rank { get; set; }

        public bool ActionButtonEnabled { get; set; }

        public bool ActionItemActive { get; set; }

        public bool ActionButtonResolved { get; set; }

        public bool UpdateError { get; set; }

        public bool UpdatePaused { get; set; }

        public string UpdateErrorMessage { get; set; }

        public string UpdateErrorDetail { get; set; }

        public bool Downloading { get; set; }

        public string UpdatePart { get; set; }

        public bool ReScanningBoat { get; set; }

        public bool MulitPartDownload { get; set; }

        public string WebApiFileTransferController { get; set; }

        public string LocalFilePath { get; set; }

        public string LocalFileName { get; set; }

        public int CurrrentPartDownloading { get; set; }

        public bool CrcError { get; set; }

        /// <summary>
        /// Starts at -1, while the other ints here start at zero, so a stored 0 can be told apart
        /// from nothing stored yet.
        /// </summary>
        public int LatestDownloadedG3Patch { get; set; } = -1;

        /// <summary>
        /// A public field, not a property, that sits beside the ActionItemStateEnum property; both
        /// default to Update.
        /// </summary>
        public ActionItemStateEnum CurrentActionItem;
        
    }
}
