/*
 * Holds the folder and file names that path-building code joins into full locations. Every member
 * is a compile-time string constant, so the class keeps no state and needs no setup. The names are
 * of three kinds: single folder names, file names with their extensions, and one relative segment
 * that spans two folders and ends in a separator.
 */
namespace Dorvevia.G3.Application.AppServices
{
    /// <summary>
    /// Internal, so only code in this assembly can read these names; because each member is const,
    /// its value is copied into the calling code at compile time.
    /// </summary>
    internal static class PathRetrievalConstants
    {
        public const string SOFTBOOT_DIRECTORY_NAME = "Softboot";
        /// <summary>
        /// Paired with the next constant: both share one base name and differ only in extension,
        /// .bin here and .xml there.
        /// </summary>
        public const string SOFTBOOT_MANIFEST_FILE_ENCRYPTED = "SoftbootManifest.bin";
        public const string SOFTBOOT_MANIFEST_FILE_UNENCRYPTED = "SoftbootManifest.xml";
        /// <summary>
        /// Verbatim string holding two nested folders joined by a backslash and ending in one, so a
        /// following name can be appended straight after it, and Path.Combine adds no extra
        /// separator.
        /// </summary>
        public const string DORVEVIA_G3_PATH = @"Dorvevia Marine\CDS G3\";
        public const string APPLICATION_RESOURCE_DIRECTORY_NAME = "ApplicationResources";
        /// <summary>
        /// The TEMP_ prefixed names hold only a leaf folder name; none of them includes the Temp
        /// folder itself, so a caller must join that in.
        /// </summary>
        public const string TEMP_G3_APP_RESOURCE_DIRECTORY_NAME = "G3AppResources";
        public const string TEMP_MANUALS_DIRECTORY_NAME = "Literature";
        public const string TEMP_G3_UPDATES_DIRECTORY_NAME = "G3Updates";
        public const string EBOM_DIRECTORY_NAME = "EBM";
        public const string MVM_DIRECTORY_NAME = "MVM";
        public const string WHEEL_PROFILE_NAME = "Wheel";
        public const string EXTENSION_DIRECTORY_NAME = "EXT";
        public const string CATEGORY_DIRECTORY_NAME = "CAT";
        public const string PACKAGE_DIRECTORY_NAME = "PKG";
        public const string IMAGE_DIRECTORY_NAME = "IMG";
        public const string ESR_DIRECTORY_NAME = "ESR";
        public const string STV_DIRECTORY_NAME = "STV";
        public const string VESSEL_PERSONALITY_MASTER_DIRECTORY_NAME = "VPM";
        public const string CUSTOM_DIRECTORY_NAME = "Custom";
        public const string GENERICS_DIRECTORY_NAME = "Generics";
        public const string REPORTS_DIRECTORY_NAME = "Reports";
        public const string LITERATUREVIEWER_DIRECTORY_NAME = "Literature Viewer";
        public const string UPDATE_DIRECTORY_NAME = "Updates";
        public const string REFLASH_DIRECTORY_NAME = "Reflash";
        public const string EEPROM_BACKUP_DIRECTORY_NAME = "EEPROM Backups";
        public const string TEMP_DIRECTORY_NAME = "Temp";
        public const string RESOURCES_DIRECTORY_NAME = "Resources";
        public const string REFLASH_SUMMARIES_DIRECTORY_NAME = "Summaries";
        /// <summary>
        /// The two DEBUG_ names are plain folder names, set apart from the other folder names only
        /// by their prefix.
        /// </summary>
        public const string DEBUG_LOCAL_APP_DATA_DIRECTORY_NAME = "LocalAppData";
        public const string DEBUG_COMMON_APP_DATA_DIRECTORY_NAME = "ProgramData";
        public const string DATA_RECORDINGS_DIRECTORY_NAME = "Data Recording";
        public const string DATA_EXPORT_DIRECTORY_NAME = "Exports";
        public const string SCREENSHOT_DIRECTORY_NAME = "ScreenShots";
        public const string SPECIAL = "Special";
        public const string VESSEL_PERSONALITIES_DIRECTORY_NAME = "Vessel Personalities";
        public const string IISEXPRESS_DIRECTORY_NAME = "IIS Express";
        public const string IISEXPRESS_FILE_NAME = "iisexpress.exe";
        /// <summary>
        /// Same base name as the next constant, differing only by an .xml versus .cat extension.
        /// </summary>
        public const string CATEGORY_XML_FILE_NAME = "categories.xml";
        public const string CATEGORY_CAT_FILE_NAME = "categories.cat";
        public const string G3_DATABASE_FILE_NAME = "g3global.sqlite";
        public const string G3_SNAPSHOT_DATABASE_FILE_NAME = "g3snapshots.sqlite";
        public const string VSL_BUILDER_DATABASE_FILE_NAME = "VslBuilder.db";
        public const string UNIVERSAL_FAULTS_FILE_NAME = "Local.Faults.econfig";
        public const string APP_GUARDIAN_LOG_FILE_NAME = "AppGuardian.log";
        public const string COLUMN_SETTINGS_FILE_NAME = "Columns.settings";
        public const string G3_WEBSITE_URL_FILE_NAME = "CDS G3 Website.url";
        public const string REMOTE_SUPPORT_URL_FILE_NAME = "Remote Support.url";
        public const string G3_HELP_FILE_NAME = "CDS G3 User Manual.pdf";
        public const string MACHINE_FINGERPRINT_FILE_NAME = "Dorvevia.G3.Machine.dll";
        public const string LICENSE_FILE_NAME = "Dorvevia.G3.License.dll";
        public const string APPLICATION_SETTINGS_FILE_NAME = "Dorvevia.ApplicationSettings.xml";
        public const string REFLASH_SESSION_HISTORY_STYLESHEET_FILE_NAME = "FlashSession.xslt";
        public const string REFLASH_EVENT_LOG_STYLESHEET_FILE_NAME = "FlashEvent.xslt";
        public const string APP_RESOURCES_VERSION_FILE_NAME = "AppResource.ver";
        /// <summary>
        /// Paired with the next constant: the same base name with a .dll extension here and a .txt
        /// extension there.
        /// </summary>
        public const string APP_SERVER_CONFIG_FILE_ENCRYPTED = "Dorvevia.G3.Dorvevia.dll";
        public const string APP_SERVER_CONFIG_FILE_UNENCRYPTED = "Dorvevia.G3.Dorvevia.txt";
        public const string APP_INSIGHTS_LOG_FILE_NAME = "RuqsJXjA9iwM68xVhFq5w6tS0NtrPMiH.txt";
        public const string APP_INSIGHTS_KEY_FILE_NAME = "AppInsights.key";
    }
}
