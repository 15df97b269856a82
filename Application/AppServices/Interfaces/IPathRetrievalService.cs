/*
 * Declares one contract that merges four inherited path interfaces and adds members for a wheel
 * profile location, screenshot and date-suffixed file names, cleaned file names, common
 * application data paths, temporary folders and URI hosts.
 */
namespace Dorvevia.G3.Application.AppServices.Interfaces
{
    public interface IPathRetrievalService :
        IEnvironmentPaths,
        IAppExecutablePaths,
        IG3SupportFilePaths,
        IG3Paths
    {
        string WheelProfileLocation { get; }
        string GetPrintScreenFilename(string path, string fileName, string personality);
        string GetFileNameDateSuffix();
        string CleanFileName(string fileName);
        string GetCommonAppDataFilePath(string fileName);
        string CreateTemporaryFolderInPath(string destinationPath);
        string GetHostFromURI(string uri);
    }
}
