/*
 * Read-only paths to the web server folder, its executable, and the application executable.
 */
namespace Dorvevia.G3.Application.AppServices.Interfaces
{
    public interface IAppExecutablePaths
    {


        string IISExpressPath { get; }

        string IISExpressExe { get; }

        string G3AppExePath { get; }
    }
}
