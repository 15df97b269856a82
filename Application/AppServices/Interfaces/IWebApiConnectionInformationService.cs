/*
 * Declares a readable and writable holder for web API connection and update state: dealer details,
 * download paths, version models and per-key state dictionaries. Every member has a setter, so any
 * code holding this interface can overwrite each value.
 */
using Dorvevia.G3.Application.AppServices.Enums;
using Dorvevia.G3.Application.AppServices.Models;
using System.Collections.Generic;

namespace Dorvevia.G3.Application.AppServices.Interfaces
{
    public interface IWebApiConnectionInformationService
    {
        int CurrentDownloadingPart { get; set; }
        string WebApiVersionController { get; set; }
        string CurrentG3Version { get; set; }
        string DealerNumber { get; set; }
        string DealerPhoneNumber { get; set; }
        bool FullInstaller { get; set; }
        FeatureInstallationUpdateVersionModel LiteratureVersion { get; set; }
        RemoteScreenShareVersionModel RemoteSupportVersion { get; set; }
        string LiteratureDownloadPath { get; set; }
        string G3DownloadPath { get; set; }
        string RemoteSupportDownloadPath { get; set; }
        List<G3UpdateVersionModel> G3Versions { get; set; }
        /// <summary>
        /// Keys are plain ints, and the interface does not define what they stand for.
        /// </summary>
        Dictionary<int, HttpConnectionStateModel> HttpConnectionStateModels { get; set; }
        /// <summary>
        /// Dictionary keys are unique, so this holds at most one state model per UpdaterType value.
        /// </summary>
        Dictionary<UpdaterType, UpdaterActionItemStateModel> UpdaterActionItemStateModels { get; set; }
        int G3AppResourceLatestVersionId { get; set; }
        List<G3AppResourceFileModel> G3AppResourceFiles { get; set; }
    }
}
