/*
 * Holds what one file transfer needs: an authenticated client, a cancellation source, the
 * controller name, the local file target, the request address, and flags for multi-part and
 * resumed downloads. Every property is a plain settable value with no checks.
 */
using System;
using System.Threading;
using Dorvevia.WebApiConnector;

namespace Dorvevia.G3.Application.AppServices.Models
{
    public class HttpConnectionStateModel
    {
        public AuthenticatedHttpClient AuthenticatedHttpClient { get; set; }

        public CancellationTokenSource CancellationTokenSource { get; set; }

        public string WebApiFileTransferController { get; set; }

        public string LocalFilePath { get; set; }

        public string LocalFileName { get; set; }

        public bool MulitPartDownload { get; set; }

        public bool ResumingDownload { get; set; }

        public Uri RequestUri { get; set; }
    }
}
