/*
 * xUnit tests for the application services: paths, the Unity-backed container and its locators,
 * the directory finder, the async command, viewer detection, update-server models and application
 * events. Each test constructs what it checks directly and touches real resources: files under
 * TestPaths folders, and a registry key under HKLM that the viewer test creates and deletes, so
 * that test needs rights to write there. xUnit makes a new class instance per test, so each
 * IocTests test gets a fresh container, but the static BuiltService.Built counter and the
 * locators' static Instance properties live on across tests. That is why the IoC tests compare
 * Built against a baseline read just before acting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorvevia.G3.Application.AppServices;
using Dorvevia.G3.Application.AppServices.Enums;
using Dorvevia.G3.Application.AppServices.Interfaces;
using Dorvevia.G3.Application.AppServices.IOC;
using Dorvevia.G3.Application.AppServices.Messaging;
using Dorvevia.G3.Application.AppServices.Models;
using Dorvevia.G3.Application.AppServices.PubSubEventArgs;
using Microsoft.Win32;
using Newtonsoft.Json;
using Xunit;

namespace Dorvevia.G3.Tests
{
    public class PathRetrievalServiceTests
    {
        [Fact]
        public void DebugPaths_SitUnderExeFolder_ReleasePaths_UnderSpecialFolders()
        {
            // The false argument is expected to root both data folders under the executable's
            // folder, while the parameterless service uses the machine-wide and per-user special
            // folders with the company subfolder.
            var debug = new PathRetrievalService(false);
            var release = new PathRetrievalService();
            var exe = AppDomain.CurrentDomain.BaseDirectory;
            var common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            Assert.Equal(Path.Combine(exe, "ProgramData"), debug.G3CommonAppDataPath);
            Assert.Equal(Path.Combine(exe, "LocalAppData"), debug.G3LocalAppDataPath);
            // The expected release paths keep the trailing backslash from the combined subfolder,
            // so string equality depends on it.
            Assert.Equal(Path.Combine(common, "Dorvevia Marine\\CDS G3\\"), release.G3CommonAppDataPath);
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Dorvevia Marine\\CDS G3\\"), release.G3LocalAppDataPath);
            Assert.Equal(Path.Combine(common, "Dorvevia Marine\\CDS G3\\", "Dorvevia.G3.Machine.dll"), release.MachineFingerPrintFile);
            // In the false mode the log path is expected inside the LocalAppData folder beside the
            // executable.
            Assert.Equal(Path.Combine(exe, "LocalAppData", "AppGuardian.log"), debug.AppGuardianPath);
        }

        [Fact]
        public void FileLookups_TakeLeastSecureFileThatExists()
        {
            var paths = new TestPaths();
            var categories = Path.Combine(paths.ExtPath, "CAT");
            var softboot = Path.Combine(paths.ReflashPackagePath, "Softboot");

            // Before any file exists the lookups still give a path, the .cat and .bin names,
            // rather than null.
            Assert.Equal(Path.Combine(categories, "categories.cat"), paths.LiveDataCategoryFile);
            Assert.Equal(Path.Combine(softboot, "SoftbootManifest.bin"), paths.SoftBootManifestFile);

            // Only the .xml files are written, so the later asserts show that an existing .xml
            // name is returned in place of the default.
            Directory.CreateDirectory(categories);
            Directory.CreateDirectory(softboot);
            File.WriteAllText(Path.Combine(categories, "categories.xml"), "<categories/>");
            File.WriteAllText(Path.Combine(softboot, "SoftbootManifest.xml"), "<manifest/>");

            Assert.Equal(Path.Combine(categories, "categories.xml"), paths.LiveDataCategoryFile);
            Assert.Equal(Path.Combine(softboot, "SoftbootManifest.xml"), paths.SoftBootManifestFile);
        }

        [Fact]
        public void NameHelpers_CleanNames_TakeHosts_StampScreenshots_AndCreateTemp()
        {
            var paths = new TestPaths();

            // Expected trace: each slash becomes a hyphen, each of the two dots a space, and an
            // underscore is appended; null gives an empty string.
            Assert.Equal("a-b-c  d_", paths.CleanFileName(@"a/b\c..d"));
            Assert.Equal("", paths.CleanFileName(null));
            // The scheme, http or https, and everything after the last slash are dropped; a value
            // without a scheme only loses its last segment, so g3/a gives g3/.
            Assert.Equal("updates.example.com/g3/", paths.GetHostFromURI("http://updates.example.com/g3/setup.exe"));
            Assert.Equal("updates.example.com/g3/", paths.GetHostFromURI("https://updates.example.com/g3/setup.exe"));
            Assert.Equal("g3/", paths.GetHostFromURI("g3/a"));
            // The name must end with the prefix, two digits, three letters, four digits, an
            // underscore, four digits, an underscore, two digits and the extension; the pattern
            // has no start anchor, so the folder part is not checked.
            Assert.Matches(@"Boat\d{2}[A-Za-z]{3}\d{4}_\d{4}_\d{2}\.png$", paths.GetPrintScreenFilename(paths.DefaultScreenshotPath, ".png", "Boat"));
            // The folder is expected to be a Temp subfolder of the given path and to exist after
            // the call.
            var temp = paths.CreateTemporaryFolderInPath(paths.CommonAppDataPath);
            Assert.Equal(Path.Combine(paths.CommonAppDataPath, "Temp"), temp);
            Assert.True(Directory.Exists(temp));
        }
    }

    public class IocTests
    {
        public interface IPluginService { }

        public class PluginService : IPluginService, IDisposable
        {
            public bool Disposed { get; private set; }

            public void Dispose() => Disposed = true;
        }

        public interface IBuiltService { }

        public class BuiltService : IBuiltService
        {
            /// <summary>
            /// Static and never reset, so it counts constructions from every test in the run.
            /// </summary>
            public static int Built;

            public BuiltService() => Built++;
        }

        public interface INamedService { }

        public class FirstNamed : INamedService { }

        public class SecondNamed : INamedService { }

        public interface IGivenService { }

        public class GivenService : IGivenService { }

        public class ViewModel : IViewModelBaseLocator { }

        /// <summary>
        /// Runs for each test, since xUnit builds a new class instance per test, so registrations
        /// never carry over between tests.
        /// </summary>
        private readonly Dorvevia.G3.Application.AppServices.IOC.Interfaces.IIOCContainer _container = new IOCContainerFactory().GetInversionOfControlImpl(IocContainer.Unity);

        [Fact]
        public void Container_ResolvesRegisteredNamedSingletonInstanceAndLazy()
        {
            var given = new GivenService();
            _container.Register<IBuiltService, BuiltService>();
            _container.RegisterType<INamedService, FirstNamed>("first");
            _container.RegisterType<INamedService, SecondNamed>("second");
            _container.RegisterSingleton<IPluginService, PluginService>();
            _container.RegisterInstance<IGivenService>(given);

            // Named registrations of one interface stay separate: each name resolves to its own
            // type.
            Assert.IsType<FirstNamed>(_container.Resolve<INamedService>("first"));
            Assert.IsType<SecondNamed>(_container.Resolve<INamedService>("second"));
            // A singleton gives the same object through both the generic and the Type-based
            // Resolve.
            Assert.Same(_container.Resolve<IPluginService>(), _container.Resolve(typeof(IPluginService)));
            Assert.Same(given, _container.Resolve<IGivenService>());
            var built = BuiltService.Built;
            // Trace: Built stays at the baseline after ResolveLazy and rises by one only when
            // Value is read, so the lazy wrapper must not construct early.
            var lazy = _container.ResolveLazy<IBuiltService>();
            Assert.Equal(built, BuiltService.Built);
            Assert.IsType<BuiltService>(lazy.Value);
            Assert.Equal(built + 1, BuiltService.Built);
            // Plain Register is expected to be transient, giving a new object on each resolve.
            Assert.NotSame(_container.Resolve<IBuiltService>(), _container.Resolve<IBuiltService>());
        }

        [Fact]
        public void PluginConfig_Unload_DisposesItsSingletons()
        {
            var plugin = new IOCPluginConfig(_container);
            plugin.RegisterSingleton<IPluginService, PluginService>();
            var first = (PluginService)_container.Resolve<IPluginService>();

            // Unload is expected to dispose the singleton the plugin registered, which the test
            // sees through first.Disposed.
            plugin.Unload();

            Assert.True(first.Disposed);
            // Registering again after Unload must yield a new singleton, and then the same one on
            // later resolves.
            plugin.RegisterSingleton<IPluginService, PluginService>();
            var second = _container.Resolve<IPluginService>();
            Assert.NotSame(first, second);
            Assert.Same(second, _container.Resolve<IPluginService>());
        }

        [Fact]
        public void Locators_ResolveThroughTheContainer()
        {
            // The registration name matches the dynamic member read below, Dashboard.
            _container.RegisterType<IViewModelBaseLocator, ViewModel>("Dashboard");
            _container.Register<IBuiltService, BuiltService>();
            var built = BuiltService.Built;
            // Asking for the lazy feature must not construct it; the count is checked before Value
            // is read.
            var feature = new FeaturePluginFactory(_container).ResolveLazyPluginFeature<IBuiltService>();
            var settings = new GlobalSettingsLocator(_container);
            var viewModels = new ViewModelLocatorFactory(_container);

            Assert.Equal(built, BuiltService.Built);
            Assert.IsType<BuiltService>(feature.Value);
            // Each constructor is expected to publish itself as the static Instance, which the
            // assertions read straight after construction.
            Assert.Same(settings, GlobalSettingsLocator.Instance);
            Assert.IsType<BuiltService>(GlobalSettingsLocator.Instance.Resolve<IBuiltService>());
            Assert.Same(viewModels, ViewModelLocatorFactory.Instance);
            // ViewModelLocator is built with no container, after the factory above; reading a
            // dynamic member is expected to resolve the view model registered under that member's
            // name.
            dynamic locator = new ViewModelLocator();
            Assert.IsType<ViewModel>(locator.Dashboard);
        }
    }

    public class DirectoryFinderTests
    {
        [Fact]
        public void Find_ReturnsFirstExistingPath_RelativeUnderBasePath_OrNull()
        {
            var paths = new TestPaths();
            var finder = new DirectoryFinder { BasePath = paths.CommonAppDataPath };
            // Relative entries are combined with BasePath; the rooted UserTempPath stays as it is,
            // since Path.Combine keeps a rooted second part.
            finder.PossiblePaths.AddRange(new[] { "missing", "found", paths.UserTempPath });

            // Trace: neither missing nor found exists yet, so the third entry wins; once found is
            // created it wins by list order; removing entries 1 and 2 leaves only missing, so the
            // result is null.
            Assert.Equal(paths.UserTempPath, finder.Find());
            Directory.CreateDirectory(Path.Combine(paths.CommonAppDataPath, "found"));
            Assert.Equal(Path.Combine(paths.CommonAppDataPath, "found"), finder.Find());
            finder.PossiblePaths.RemoveRange(1, 2);
            Assert.Null(finder.Find());
        }

        [Fact]
        public void Find_Throws_WithNoPaths_OrMissingBasePath()
        {
            // No PossiblePaths throws, and so does a BasePath folder that does not exist, even
            // with an entry listed.
            Assert.Throws<InvalidOperationException>(() => new DirectoryFinder().Find());
            var finder = new DirectoryFinder { BasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) };
            finder.PossiblePaths.Add("any");
            Assert.Throws<InvalidOperationException>(() => finder.Find());
        }
    }

    public class AsyncCommandTests
    {
        [Fact]
        public async Task Execute_RunsMethod_AndCannotExecuteWhileRunning()
        {
            var running = new TaskCompletionSource<bool>();
            var release = new TaskCompletionSource<bool>();
            var allowed = true;
            var changes = 0;
            // The method signals running when it starts and then waits on release, so the test can
            // look at the command mid-run.
            var command = new AsyncCommand(async () => { running.SetResult(true); await release.Task; }, () => allowed);
            command.CanExecuteChanged += (s, e) => changes++;

            Assert.True(command.CanExecute(null));
            command.Execute(null);
            // Execute returns at once, so the test waits for the method to start instead.
            await running.Task;
            Assert.False(command.CanExecute(null));
            // Starting the run raises CanExecuteChanged once and blocks further execution.
            Assert.Equal(1, changes);
            release.SetResult(true);
            var watch = Stopwatch.StartNew();
            // The second change is raised when the method completes, possibly on another thread,
            // so the test polls for up to five seconds.
            while (changes < 2 && watch.ElapsedMilliseconds < 5000)
            {
                await Task.Delay(10);
            }
            Assert.Equal(2, changes);
            Assert.True(command.CanExecute(null));
            // CanExecute is expected to ask the predicate on every call, so changing allowed takes
            // effect at once.
            allowed = false;
            Assert.False(command.CanExecute(null));
        }
    }

    public class ViewerVersionServiceTests
    {
        private const string Key = @"SOFTWARE\Dorvevia Marine\Literature Viewer";

        [Fact]
        public void Viewer_IsInstalled_OnlyWithRegistryVersionAndDll()
        {
            var paths = new TestPaths();
            var viewer = new ViewerVersionService(paths);
            var dll = typeof(JsonConvert).Assembly.Location;
            Directory.CreateDirectory(paths.LiteratureViewerPath);
            // A copy of the Json.NET assembly serves as the viewer dll, so that it carries real
            // file version information.
            File.Copy(dll, Path.Combine(paths.LiteratureViewerPath, @"bin\Dorvevia.Literature.dll"));
            try
            {
                // The false argument keeps this from throwing when the key is absent; writing
                // under HKLM needs administrator rights.
                Registry.LocalMachine.DeleteSubKeyTree(Key, false);
                // With the dll present but no registry version, the viewer counts as not installed
                // and has no compatibility version.
                Assert.False(viewer.IsInstalled);
                Assert.Null(viewer.GetCompatibilityVersion());

                using (var key = Registry.LocalMachine.CreateSubKey(Key))
                {
                    key.SetValue("Version", "2.3.4");
                }
                Assert.True(viewer.IsInstalled);
                // The registry string 2.3.4 is expected to become Version 2.3.4.
                Assert.Equal(new Version(2, 3, 4), viewer.GetCompatibilityVersion());
                // The product version comes from the dll's file version info, not from the
                // registry.
                Assert.Equal(FileVersionInfo.GetVersionInfo(dll).ProductVersion, viewer.GetProductVersion());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(Key, false);
            }
        }
    }

    public class UpdateServerTests
    {
        [Fact]
        public void ConnectionInformation_StartsWithUpdaterStates_AndModelsReadServerKeys()
        {
            var service = new WebApiConnectionInformationService();
            // The models are expected to read these upper-case keys; ToString joins MAJOR, MINOR
            // and BUILD, giving 3.12.405.
            var g3 = JsonConvert.DeserializeObject<G3UpdateVersionModel>("{\"ID\":7,\"MAJOR\":3,\"MINOR\":12,\"BUILD\":405,\"FILENAME\":\"g3.exe\"}");
            var literature = JsonConvert.DeserializeObject<FeatureInstallationUpdateVersionModel>("{\"ID\":2,\"MAJOR\":1,\"MINOR\":0,\"BUILD\":9}");

            // The service is expected to start with exactly these four updater types, in this
            // order.
            Assert.Equal(new[] { UpdaterType.G3, UpdaterType.Literature, UpdaterType.RemoteSupport, UpdaterType.G3AppResource }, service.UpdaterActionItemStateModels.Keys.ToArray());
            Assert.Equal(("3.12.405", 7, "g3.exe"), (g3.ToString(), g3.ID, g3.FileName));
            // A model without FILENAME still formats its version, here 1.0.9.
            Assert.Equal("1.0.9", literature.ToString());
        }
    }

    public class ApplicationEventTests
    {
        [Fact]
        public void Events_CarryTheirPayloadToSubscribers()
        {
            var navigation = new NavigationNotificationEvent();
            var close = new CloseApplicationNotificationEvent();
            var states = new List<(NavigationState, NavigationState)>();
            CloseApplication closed = null;
            // The subscriber copies the two fields at each publish, so later changes to the same
            // state object do not alter earlier entries.
            navigation.Subscribe(s => states.Add((s.HostEnabled, s.FeaturesEnabled)));
            close.Subscribe(c => closed = c);

            // A new state is expected to start with both parts Ignore; the one object is published
            // three times, the second after DisableAll and the third after EnableAll.
            var state = new SetNavigationState();
            navigation.Publish(state);
            state.DisableAll();
            navigation.Publish(state);
            state.EnableAll();
            navigation.Publish(state);
            // Only restart is set, so Force and Cancelled are expected to stay false.
            close.Publish(new CloseApplication(restart: true));

            Assert.Equal(new[] { (NavigationState.Ignore, NavigationState.Ignore), (NavigationState.Disabled, NavigationState.Disabled), (NavigationState.Enabled, NavigationState.Enabled) }, states);
            Assert.Equal((true, false, false), (closed.Restart, closed.Force, closed.Cancelled));
        }
    }
}
