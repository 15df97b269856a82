namespace Dorvevia.G3.Application.AppServices.Interfaces
{
    /// <summary>
    /// Each property is a full file path, not a folder. Per the summaries, most of these files sit
    /// directly in the G3 ProgramData folder, while the help file and both reflash stylesheets sit
    /// in the Special folder under Public Documents.
    /// </summary>
    public interface IG3SupportFilePaths
    {
        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\g3global.sqlite
        /// </summary>
        string DatabaseLocation { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\g3snapshots.sqlite
        /// </summary>
        string SnapshotDatabaseLocation { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\VslBuilder.db
        /// </summary>
        string VslBuilderDatabaseLocation { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\Local.Faults.econfig
        /// </summary>
        string UniversalFaultsConnectionFileLocation { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\AppGuardian.log
        /// </summary>
        string AppGuardianPath { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\RuqsJXjA9iwM68xVhFq5w6tS0NtrPMiH.txt
        /// </summary>
        string AppInsightsPath { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\Columns.settings
        /// </summary>
        string ColumnsSettingsFile { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\CDS G3 Website.url
        /// </summary>
        string G3WebsiteUrlFile { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\Remote Support.url
        /// </summary>
        string RemoteSupportUrlFile { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Special\CDS G3 User Manual.pdf
        /// </summary>
        string HelpFile { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\Softboot\SoftbootManifest.bin
        /// </summary>
        string SoftBootManifestFile { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\Live Data\categories.cat
        /// </summary>
        string LiveDataCategoryFile { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\Dorvevia.G3.Machine.dll
        /// </summary>
        string MachineFingerPrintFile { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\Dorvevia.G3.License.dll
        /// </summary>
        string LicenseFile { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\Dorvevia.ApplicationSettings.xml
        /// </summary>
        string ApplicationSettingsFile { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Special\FlashSession.xslt
        /// </summary>
        string ReflashSessionHistoryStylesheetFile { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Special\FlashEvent.xslt
        /// </summary>
        string ReflashEventLogStylesheetFile { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3\Dorvevia.G3.Dorvevia.dll
        /// </summary>
        string ServerConfigurationFile { get; }

        string G3AppResourceVersionFile { get; }

        string AppInsightsKeyFile { get; }
    }
}
