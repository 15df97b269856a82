using System;
using System.IO;
using System.Linq;
using Dorvevia.G3.Application.AppServices.Interfaces;
using static Dorvevia.G3.Application.AppServices.PathRetrievalConstants;

namespace Dorvevia.G3.Application.AppServices
{
    /// <summary>
    /// Every path is rebuilt on each access and nothing is cached. Members are virtual so a
    /// subclass can redirect individual locations.
    /// </summary>
    public class PathRetrievalService : IPathRetrievalService
    {
        /// <summary>
        /// Release paths are the default. Passing false roots the common and local app-data folders
        /// under the executable's directory instead.
        /// </summary>
        private const bool UseReleasePaths = true;
        private readonly bool _useReleasePaths;

        public PathRetrievalService(bool useReleasePaths = UseReleasePaths)
        {
            _useReleasePaths = useReleasePaths;
        }

        /// <summary>
        /// Path to the location of wheel profiles
        /// </summary>
        public virtual string WheelProfileLocation => Path.Combine(ApplicationResourcesPath, WHEEL_PROFILE_NAME);

        /// <summary>
        /// Gets the path to 'My Documents'
        /// </summary>
        public virtual string UserDocumentsPath => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// Gets the path to 'Public Documents'
        /// </summary>
        public virtual string SharedDocumentPath => Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

        /// <summary>
        /// Gets the path to the common application data directory
        /// </summary>
        public virtual string CommonAppDataPath
        {
            get
            {
                // Debug mode uses a folder next to the exe, so G3CommonAppDataPath does not append
                // the product subfolder in that mode.
                return _useReleasePaths ? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) : Path.Combine(G3AppExePath, DEBUG_COMMON_APP_DATA_DIRECTORY_NAME);
            }
        }

        /// <summary>
        /// Gets the path to the users Local AppData directory
        /// </summary>
        public virtual string LocalAppDataPath
        {
            get
            {
                return _useReleasePaths ? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) : Path.Combine(G3AppExePath, DEBUG_LOCAL_APP_DATA_DIRECTORY_NAME);
            }
        }

        /// <summary>
        /// Chooses the folder by operating-system bitness, not by the bitness of the running
        /// process.
        /// </summary>
        private static string NonG3ProgramFilesPath => Environment.Is64BitOperatingSystem ? Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) : Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);

        /// <summary>
        /// Gets the location of the users temporary path
        /// </summary>
        public virtual string UserTempPath => Path.GetTempPath();

        /// <summary>
        /// Built from the Program Files folder chosen above plus the IIS Express directory name.
        /// </summary>
        public virtual string IISExpressPath => Path.Combine(NonG3ProgramFilesPath, IISEXPRESS_DIRECTORY_NAME);

        public virtual string IISExpressExe => Path.Combine(IISExpressPath, IISEXPRESS_FILE_NAME);

        /// <summary>
        /// Gets the path to the g3.exe directory
        /// </summary>
        public virtual string G3AppExePath => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The database and its snapshot sit directly under G3CommonAppDataPath, so both move with
        /// release or debug mode.
        /// </summary>
        public virtual string DatabaseLocation => Path.Combine(G3CommonAppDataPath, G3_DATABASE_FILE_NAME);

        public virtual string SnapshotDatabaseLocation => Path.Combine(G3CommonAppDataPath, G3_SNAPSHOT_DATABASE_FILE_NAME);

        /// <summary>
        /// Gets the path to the Vsl Builder database
        /// </summary>
        public virtual string VslBuilderDatabaseLocation => Path.Combine(SettingsPath, VSL_BUILDER_DATABASE_FILE_NAME);

        /// <summary>
        /// Gets the path to the Universal Faults connection file
        /// </summary>
        public virtual string UniversalFaultsConnectionFileLocation => Path.Combine(G3CommonAppDataPath, UNIVERSAL_FAULTS_FILE_NAME);

        /// <summary>
        /// Gets the path to the App Guardian log file
        /// </summary>
        public virtual string AppGuardianPath => Path.Combine(G3LocalAppDataPath, APP_GUARDIAN_LOG_FILE_NAME);

        /// <summary>
        /// Gets the path to the Application Insight file
        /// </summary>
        public virtual string AppInsightsPath => Path.Combine(UserTempPath, APP_INSIGHTS_LOG_FILE_NAME);

        /// <summary>
        /// Gets the path to the "Columns.Settings" file that keeps track of what columns the user has chosen to be visible or hidden in the System Information area
        /// </summary>
        public virtual string ColumnsSettingsFile => Path.Combine(G3LocalAppDataPath, COLUMN_SETTINGS_FILE_NAME);

        /// <summary>
        /// Gets the path to the Dorvevia Marine website shortcut
        /// </summary>
        public virtual string G3WebsiteUrlFile => Path.Combine(ResourcesPath, G3_WEBSITE_URL_FILE_NAME);

        /// <summary>
        /// Gets the path to the CDS G3 "Remote Support" shortcut
        /// </summary>
        public virtual string RemoteSupportUrlFile => Path.Combine(ResourcesPath, REMOTE_SUPPORT_URL_FILE_NAME);

        /// <summary>
        /// Gets the path to the G3 Help File
        /// </summary>
        public virtual string HelpFile => Path.Combine(ResourcesPath, G3_HELP_FILE_NAME);

        /// <summary>
        /// Gets the path to the Softboot Manifest File i.e. ApplicationResources\PKG\Softboot\SoftbootManifest.xml
        /// Supports secure file deployment in which the xml file is converted to a .bin file.
        /// </summary>
        public virtual string SoftBootManifestFile
        {
            get
            {
                var searchPath = Path.Combine(ReflashPackagePath, SOFTBOOT_DIRECTORY_NAME);
                // Prefers the unencrypted manifest. If it is absent the encrypted name is returned
                // without checking that it exists.
                return GetLeastSecureFileFrom(searchPath, SOFTBOOT_MANIFEST_FILE_UNENCRYPTED, SOFTBOOT_MANIFEST_FILE_ENCRYPTED);
            }
        }

        /// <summary>
        /// Gets the path to the LiveData categories file, may be in Categories.xml or Categories.cat
        /// </summary>
        public virtual string LiveDataCategoryFile
        {
            get
            {
                return FindLiveDataCategoryFile();
            }
        }

        /// <summary>
        /// The XML file wins when present. Otherwise the .cat path is returned whether or not that
        /// file exists.
        /// </summary>
        private string FindLiveDataCategoryFile()
        {
            var xmlPath = Path.Combine(ExtCategoryPath, CATEGORY_XML_FILE_NAME);
            if (!File.Exists(xmlPath))
            {
                xmlPath = Path.Combine(ExtCategoryPath, CATEGORY_CAT_FILE_NAME);
            }
            return xmlPath;
        }

        /// <summary>
        /// Gets the path to the Machine DLL file
        /// </summary>
        public virtual string MachineFingerPrintFile => Path.Combine(SettingsPath, MACHINE_FINGERPRINT_FILE_NAME);

        /// <summary>
        /// Gets the path to the Dorvevia.G3.License.dll
        /// </summary>
        public virtual string LicenseFile => Path.Combine(SettingsPath, @"Dorvevia.G3.License.dll");

        /// <summary>
        /// Gets the path to the Application settings "Dorvevia.ApplicationSettings.xml"
        /// </summary>
        public virtual string ApplicationSettingsFile => Path.Combine(SettingsPath, APPLICATION_SETTINGS_FILE_NAME);

        /// <summary>
        /// Gets the path to the session history stylesheet "FlashSession.xslt"
        /// </summary>
        public virtual string ReflashSessionHistoryStylesheetFile => Path.Combine(ReportsPath, REFLASH_SESSION_HISTORY_STYLESHEET_FILE_NAME);

        /// <summary>
        /// Gets the path to the reflash event log stylesheet "FlashEvent.xslt"
        /// </summary>
        public virtual string ReflashEventLogStylesheetFile => Path.Combine(ReportsPath, REFLASH_EVENT_LOG_STYLESHEET_FILE_NAME);

        /// <summary>
        /// Always points at the encrypted configuration name; no unencrypted fallback is tried
        /// here.
        /// </summary>
        public virtual string ServerConfigurationFile => Path.Combine(G3CommonAppDataPath, APP_SERVER_CONFIG_FILE_ENCRYPTED);

        /// <summary>
        /// Gets the path of the App Resource version file. This file holds
        /// the version number of the currently installed App Resources package on the user's machine.
        /// </summary>
        public virtual string G3AppResourceVersionFile => Path.Combine(ApplicationResourcesPath, APP_RESOURCES_VERSION_FILE_NAME);

        public virtual string AppInsightsKeyFile => Path.Combine(ApplicationResourcesPath, APP_INSIGHTS_KEY_FILE_NAME);

        /// <summary>
        /// Gets the path of where the Literature Viewer binary is copied to and safely executed
        /// </summary>
        public virtual string LiteratureViewerPath => Path.Combine(G3CommonAppDataPath, LITERATUREVIEWER_DIRECTORY_NAME);

        /// <summary>
        /// Nested under Updates, for example Updates\&lt;temp&gt;\&lt;app resource temp&gt;, and
        /// therefore under common app data rather than the user temp folder.
        /// </summary>
        public virtual string G3TempAppResourceDownloadPath => Path.Combine(UpdatePath, TEMP_DIRECTORY_NAME, TEMP_G3_APP_RESOURCE_DIRECTORY_NAME);

        /// <summary>
        /// Manuals and program updates download under the per-user temp path, not under common app
        /// data.
        /// </summary>
        public virtual string LiteratureTempDownloadPath => Path.Combine(UserTempPath, TEMP_MANUALS_DIRECTORY_NAME);

        public virtual string G3TempDownloadPath => Path.Combine(UserTempPath, TEMP_G3_UPDATES_DIRECTORY_NAME);

        /// <summary>
        /// The path to the current ApplicationResources/Reports
        /// </summary>
        public virtual string ReportsPath => Path.Combine(ApplicationResourcesPath, REPORTS_DIRECTORY_NAME);

        /// <summary>
        /// The path where settings files are kept, i.e. the common application data path
        /// </summary>
        protected virtual string SettingsPath => G3CommonAppDataPath;

        #region RELATIVE

        public virtual string ResourcesPath => Path.Combine(G3AppExePath, RESOURCES_DIRECTORY_NAME);

        public virtual string ReflashPackagePath => Path.Combine(ApplicationResourcesPath, PACKAGE_DIRECTORY_NAME);

        #endregion RELATIVE
        #region SHARED

        public virtual string VesselPersonalityMasterPath => Path.Combine(ReflashPackagePath, VESSEL_PERSONALITY_MASTER_DIRECTORY_NAME);

        /// <summary>
        /// Gets the path to the users Shared Documents folder/Dorvevia Marine/CDS G3/
        /// </summary>
        public virtual string SharedG3DocumentPath => Path.Combine(SharedDocumentPath, DORVEVIA_G3_PATH);

        /// <summary>
        /// Gets the path to users Local AppData directory/Dorvevia Marine/CDS G3/
        /// </summary>
        public virtual string G3LocalAppDataPath
        {
            get
            {
                // Debug mode skips the product subfolder because the debug folder beside the exe
                // is already specific to this application.
                return _useReleasePaths ? Path.Combine(LocalAppDataPath, DORVEVIA_G3_PATH) : LocalAppDataPath;
            }
        }

        /// <summary>
        /// Gets the path to the common application data directory/Dorvevia Marine/CDS G3/
        /// </summary>
        public virtual string G3CommonAppDataPath
        {
            get
            {
                return _useReleasePaths ? Path.Combine(CommonAppDataPath, DORVEVIA_G3_PATH) : CommonAppDataPath;
            }
        }

        /// <summary>
        /// The path to the current ApplicationResources/PKG/IMG
        /// </summary>
        public string ReflashImagePath => Path.Combine(ReflashPackagePath, IMAGE_DIRECTORY_NAME);

        /// <summary>
        /// The path to the current ApplicationResources/PKG/ESR
        /// </summary>
        public string ReflashESRPath => Path.Combine(ReflashPackagePath, ESR_DIRECTORY_NAME);

        /// <summary>
        /// The path to the current ApplicationResources/PKG/Softboot
        /// </summary>
        public string ReflashSoftbootPath => Path.Combine(ReflashPackagePath, SOFTBOOT_DIRECTORY_NAME);

        /// <summary>
        /// Not virtual. Subclasses move it, and everything built on it, by overriding
        /// G3CommonAppDataPath.
        /// </summary>
        public string ApplicationResourcesPath => Path.Combine(G3CommonAppDataPath, APPLICATION_RESOURCE_DIRECTORY_NAME);

        public virtual string EbomPath => Path.Combine(ApplicationResourcesPath, EBOM_DIRECTORY_NAME);

        public string ExtPath => Path.Combine(EbomPath, EXTENSION_DIRECTORY_NAME);

        public string MvmPath => Path.Combine(ApplicationResourcesPath, MVM_DIRECTORY_NAME);

        /// <summary>
        /// The path to the current Customer MVM folder...ApplicationResources/MVM/Custom
        /// </summary>
        public string MvmCustomPath => Path.Combine(MvmPath, CUSTOM_DIRECTORY_NAME);

        /// <summary>
        /// Get the path to the current STV resource path
        /// </summary>
        public string StvPath => Path.Combine(EbomPath, STV_DIRECTORY_NAME);

        /// <summary>
        /// The path to the current Customer STV folder i.e. ApplicationResources\EBM\STV\Custom
        /// </summary>
        public string StvCustomPath => Path.Combine(StvPath, CUSTOM_DIRECTORY_NAME);

        /// <summary>
        /// Gets the path to the users EBM generics folder i.e. ApplicationResources\EBM\Generics
        /// </summary>
        public string GenericsPath => Path.Combine(EbomPath, GENERICS_DIRECTORY_NAME);

        private string ExtCategoryPath => Path.Combine(ExtPath, CATEGORY_DIRECTORY_NAME);

        /// <summary>
        /// {App Data Path}\CDS G3\Updates
        /// </summary>
        public virtual string UpdatePath => Path.Combine(G3CommonAppDataPath, UPDATE_DIRECTORY_NAME);

        /// <summary>
        /// {App Data Path}\CDS G3\Updates\ApplicationResources
        /// </summary>
        public virtual string AppResourceUpdatePath => Path.Combine(UpdatePath, APPLICATION_RESOURCE_DIRECTORY_NAME);

        public virtual string DefaultVesselPersonalityPath => Path.Combine(SharedG3DocumentPath, VESSEL_PERSONALITIES_DIRECTORY_NAME);

        private string DefaultReflashDocumentsPath => Path.Combine(SharedG3DocumentPath, REFLASH_DIRECTORY_NAME);

        public virtual string DefaultReflashEEPROMBackupPath => Path.Combine(DefaultReflashDocumentsPath, EEPROM_BACKUP_DIRECTORY_NAME);

        public virtual string DefaultReflashSummariesPath => Path.Combine(DefaultReflashDocumentsPath, REFLASH_SUMMARIES_DIRECTORY_NAME);

        public string DefaultDataRecordPath => Path.Combine(SharedG3DocumentPath, DATA_RECORDINGS_DIRECTORY_NAME);

        public string DefaultDataExportPath => Path.Combine(DefaultDataRecordPath, DATA_EXPORT_DIRECTORY_NAME);

        public string DefaultScreenshotPath => Path.Combine(SharedG3DocumentPath, SCREENSHOT_DIRECTORY_NAME);

        public string SpecialResourcesPath => Path.Combine(ApplicationResourcesPath, SPECIAL);

        public virtual string GetPrintScreenFilename(string path, string extension, string personality)
        {
            // No separator is added and the extension must carry its own dot: "Vessel" +
            // "10Sep2018_1132_30" + ".png" gives "Vessel10Sep2018_1132_30.png".
            return Path.Combine(path, personality + GetFileNameDateSuffix() + extension);
        }

        /// <summary>
        /// Generates a printscreen name associated with a date time structure
        ///   i.e. ddMMMyyyy_HHmm_ss
        ///   i.e. 10Sep2018_1132_30
        /// </summary>
        /// <returns>The print screen name</returns>
        public virtual string GetFileNameDateSuffix()
        {
            // "MMM" uses the current culture's month abbreviation, so the suffix text varies with
            // the machine's locale.
            return $"{DateTime.Now.ToString("ddMMMyyyy")}_{DateTime.Now.ToString("HHmm_ss")}";
        }

        public virtual string CleanFileName(string fileName)
        {
            // Null or empty input returns an empty string with no trailing underscore.
            var cleanFileName = "";
            if (!string.IsNullOrEmpty(fileName))
            {
                // Path separators become '-' and ".." becomes two spaces, keeping the length:
                // "a/b..c" becomes "a-b  c" before the underscore is appended.
                cleanFileName = fileName.Replace('\\', '-').Replace('/', '-').Replace("..", "  ");
                cleanFileName += "_";
            }
            return cleanFileName;
        }

        public virtual string GetCommonAppDataFilePath(string fileName)
        {
            return Path.Combine(G3CommonAppDataPath, fileName);
        }

        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent folders. The temp path is
        /// returned whether it was just created or already existed.
        /// </summary>
        public virtual string CreateTemporaryFolderInPath(string destinationPath)
        {
            var appTempPath = Path.Combine(destinationPath, TEMP_DIRECTORY_NAME);

            if (!Directory.Exists(appTempPath))
            {
                Directory.CreateDirectory(appTempPath);
            }
            return appTempPath;
        }

        public virtual string GetHostFromURI(string uri)
        {
            string file = Path.GetFileName(uri);
            // With no "://" in the string the whole input is kept. A null uri throws here.
            string host = uri.Split(new[] { "://" }, 2, StringSplitOptions.None).Last();
            if(file != null)
            {
                host = host.Substring(0, host.Length - file.Length);
            }
            return host;
        }
        /// <summary>
        /// The first file is returned if it exists; otherwise the second path is returned
        /// unchecked.
        /// </summary>
        public virtual string GetLeastSecureFileFrom(string basePath, string leastSecureFile, string mostSecureFile)
        {
            var leastSecurePath = Path.Combine(basePath, leastSecureFile);
            if (!File.Exists(leastSecurePath)) leastSecurePath = Path.Combine(basePath, mostSecureFile);
            return leastSecurePath;
        }

        #endregion SHARED
    }
}
