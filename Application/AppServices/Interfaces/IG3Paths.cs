namespace Dorvevia.G3.Application.AppServices.Interfaces
{
    /// <summary>
    /// Read-only folder locations. Per the summaries, per-user output such as reports, recordings,
    /// exports and screenshots lives under the user's Documents folder. Downloads and resources
    /// shared by all users live under Public Documents. Many documented folders nest under
    /// ResourcesPath or SharedG3DocumentPath, so they have to stay consistent whenever one of those
    /// base folders changes.
    /// </summary>
    public interface IG3Paths
    {
        /// <summary>
        /// Path to %UserProfile%\Documents\Dorvevia Marine\CDS G3\Literature Viewer
        /// </summary>
        string LiteratureViewerPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Temp\Literature
        /// </summary>
        string LiteratureTempDownloadPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Temp\G3Updates
        /// </summary>
        string G3TempDownloadPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Temp\G3AppResources
        /// </summary>
        string G3TempAppResourceDownloadPath { get; }

        /// <summary>
        /// Path to %UserProfile%\Documents\Dorvevia Marine\CDS G3\Reports
        /// </summary>
        string ReportsPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Resources
        /// </summary>
        string ResourcesPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Resources\Reflash\PKG
        /// </summary>
        string ReflashPackagePath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Resources\VPM
        /// </summary>
        string VesselPersonalityMasterPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Resources\MVM
        /// </summary>
        string MvmPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Resources\MVM\Custom
        /// </summary>
        string MvmCustomPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Resources\EXT
        /// </summary>
        string ExtPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Resources\EBM
        /// </summary>
        string EbomPath { get; }

        string GenericsPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Resources\STV
        /// </summary>
        string StvPath { get; }

        /// <summary>
        /// Path to %UserProfile%\Documents\Dorvevia Marine\CDS G3\Resources\STV\Custom
        /// </summary>
        string StvCustomPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3
        /// </summary>
        string SharedG3DocumentPath { get; }

        /// <summary>
        /// Path to %LocalAppData%\Mercury Marine\CDS G3
        /// </summary>
        string G3LocalAppDataPath { get; }

        /// <summary>
        /// Path to %ProgramData%\Mercury Marine\CDS G3
        /// </summary>
        string G3CommonAppDataPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Resources\Reflash\IMG
        /// </summary>
        string ReflashImagePath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Resources\Reflash\ESR
        /// </summary>
        string ReflashESRPath { get; }

        string ReflashSoftbootPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\ApplicationResources
        /// </summary>
        string ApplicationResourcesPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Temp\Updates
        /// </summary>
        string UpdatePath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Temp\G3AppResources
        /// </summary>
        string AppResourceUpdatePath { get; }

        /// <summary>
        /// Path to %UserProfile%\Documents\Dorvevia Marine\CDS G3\Reflash\EEPROM Backups
        /// </summary>
        string DefaultReflashEEPROMBackupPath { get; }

        /// <summary>
        /// Path to %UserProfile%\Documents\Dorvevia Marine\CDS G3\Reflash\Summaries
        /// </summary>
        string DefaultReflashSummariesPath { get; }

        /// <summary>
        /// Path to %UserProfile%\Documents\Dorvevia Marine\CDS G3\Data Recording
        /// </summary>
        string DefaultDataRecordPath { get; }

        /// <summary>
        /// Path to %UserProfile%\Documents\Dorvevia Marine\CDS G3\Exports
        /// </summary>
        string DefaultDataExportPath { get; }

        /// <summary>
        /// Path to %UserProfile%\Documents\Dorvevia Marine\CDS G3\ScreenShots
        /// </summary>
        string DefaultScreenshotPath { get; }

        /// <summary>
        /// Path to %Public%\Documents\Dorvevia Marine\CDS G3\Special
        /// </summary>
        string SpecialResourcesPath { get; }

        /// <summary>
        /// Path to %UserProfile%\Documents\Dorvevia Marine\CDS G3\Vessel Personalities
        /// </summary>
        string DefaultVesselPersonalityPath { get; }
    }
}
