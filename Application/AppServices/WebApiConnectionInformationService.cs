/*
 * Plain mutable state holder for web-API update work: versions, download paths, dealer details,
 * connection states and per-updater action state. It has no logic of its own; other code reads and
 * assigns its settable properties.
 */
using System.Collections.Generic;
using Dorvevia.G3.Application.AppServices.Enums;
using Dorvevia.G3.Application.AppServices.Interfaces;
using Dorvevia.G3.Application.AppServices.Models;

namespace Dorvevia.G3.Application.AppServices
{
    public class WebApiConnectionInformationService : IWebApiConnectionInformationService
    {
        public WebApiConnectionInformationService()
        {
            // Pre-populates one fresh state model for each of the G3, Literature, RemoteSupport
            // and G3AppResource updaters so lookups by those keys find an entry; any other key is
            // absent until it is added, and the whole dictionary can be replaced through the
            // setter.
            UpdaterActionItemStateModels = new Dictionary<UpdaterType, UpdaterActionItemStateModel>
            {
                {UpdaterType.G3, new UpdaterActionItemStateModel()},
                {UpdaterType.Literature, new UpdaterActionItemStateModel()},
                {UpdaterType.RemoteSupport, new UpdaterActionItemStateModel()},
                {UpdaterType.G3AppResource, new UpdaterActionItemStateModel()}
            };
        }

        public int CurrentDownloadingPart { get; set; }

        public string WebApiVersionController { get; set; }

        public string CurrentG3Version { get; set; }

        public string DealerNumber { get; set; }

        public string DealerPhoneNumber { get; set; }

        public bool FullInstaller { get; set; }

        public string LiteratureDownloadPath { get;set; }

        public string G3DownloadPath { get; set; }
        /// <summary>
        /// Left null by the constructor, like G3AppResourceFiles and the version models, so it has
        /// to be assigned before it is enumerated.
        /// </summary>
        public List<G3UpdateVersionModel> G3Versions { get; set; }

        /// <summary>
        /// Unlike UpdaterActionItemStateModels, this dictionary is not created by the constructor
        /// and stays null until assigned.
        /// </summary>
        public Dictionary<int, HttpConnectionStateModel> HttpConnectionStateModels { get; set; }

        public Dictionary<UpdaterType, UpdaterActionItemStateModel> UpdaterActionItemStateModels { get; set; }

        public FeatureInstallationUpdateVersionModel LiteratureVersion { get; set; }

        public RemoteScreenShareVersionModel RemoteSupportVersion { get; set; }

        public string RemoteSupportDownloadPath { get;set; }

        public int G3AppResourceLatestVersionId { get;set; }

        public List<G3AppResourceFileModel> G3AppResourceFiles { get; set; }

    }
}
