namespace Dorvevia.G3.Application.AppServices.Interfaces
{
    /// <summary>
    /// Getters only, so each implementation decides how a folder is resolved. The environment
    /// variable in each summary says which Windows folder the property corresponds to.
    /// </summary>
    public interface IEnvironmentPaths
    {
        /// <summary>
        /// Path to %UserProfile%\Documents
        /// </summary>
        string UserDocumentsPath { get; }

        /// <summary>
        /// Path to %Public%\Documents
        /// </summary>
        string SharedDocumentPath { get; }

        /// <summary>
        /// Path to %ProgramData%
        /// </summary>
        string CommonAppDataPath { get; }

        /// <summary>
        /// Path to %LocalAppData%
        /// </summary>
        string LocalAppDataPath { get; }

        /// <summary>
        /// Path to %Temp%
        /// </summary>
        string UserTempPath { get; }
    }
}
