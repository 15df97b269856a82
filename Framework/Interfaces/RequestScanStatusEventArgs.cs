using System;
namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>   event to allow the system to request the current scan status.
    /// It is used when starting the methods manually so that the status can be displayed.
    /// </summary>
    public class RequestScanStatusEventArgs : EventArgs
    {
        /// <summary>   Gets or sets a value indicating whether the scan completed. </summary>
        ///
        /// <value> true if scan completed, false if not. </value>
        public bool ScanCompleted { get; set; }
        /// <summary>   Gets or sets a value indicating whether the ebom selected. </summary>
        ///
        /// <value> true if ebom selected, false if not. </value>
        public bool EbomSelected { get; set; }

        /// <summary>   Gets or sets a value indicating whether the handled. </summary>
        ///
        /// <value> true if handled, false if not. </value>
        public bool Handled { get; set; }
    }
}
