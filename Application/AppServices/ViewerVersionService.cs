/*
 * Reports whether the literature viewer is present and which version it has, combining a Version
 * string read from the registry with a dll found under the path service's LiteratureViewerPath.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Dorvevia.G3.Application.AppServices.Interfaces;

namespace Dorvevia.G3.Application.AppServices
{
    public class ViewerVersionService : IViewerVersionService
    {
        private const string LiteratureViewerKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Dorvevia Marine\Literature Viewer";
        private const string LiteratureViewerDll = @"bin\Dorvevia.Literature.dll";
        private readonly IPathRetrievalService _pathRetrievalService;

        public ViewerVersionService(IPathRetrievalService pathRetrievalService)
        {
            _pathRetrievalService = pathRetrievalService;
        }

        /// <summary>
        /// True only when the registry value is non-blank and the dll file exists; either one alone
        /// is not enough.
        /// </summary>
        public bool IsInstalled => !string.IsNullOrWhiteSpace(ReadVersionFromRegistry()) && ViewerAppExists;

        public string ViewerAppPath => Path.Combine(_pathRetrievalService.LiteratureViewerPath, LiteratureViewerDll);

        public bool ViewerAppExists => File.Exists(ViewerAppPath);

        public Version GetCompatibilityVersion()
        {
            if (IsInstalled)
            {
                return new Version(ReadVersionFromRegistry());
            }

            return null;
        }

        public string GetProductVersion()
        {
            // Reads the dll's version resource directly, without consulting IsInstalled or the
            // registry.
            return FileVersionInfo.GetVersionInfo(ViewerAppPath).ProductVersion;
        }

        private string ReadVersionFromRegistry()
        {
            // Yields null when the key or value is missing or the stored value is not a string.
            return Registry.GetValue(LiteratureViewerKey, "Version", null) as string;
        }
    }
}
