/*
 * Runs the host's startup and prints what the machine services report. A path service gives the
 * folder locations, which are created before the log opens and the telemetry log path is set. That
 * same object is registered as an instance in a Unity container, beside type registrations that
 * are resolved later. The log is closed last.
 */
using System;
using System.IO;
using Dorvevia.G3.Application.AppServices;
using Dorvevia.G3.Application.AppServices.Enums;
using Dorvevia.G3.Application.AppServices.Interfaces;
using Dorvevia.G3.Application.AppServices.IOC;
using Dorvevia.G3.Services.AppGuardian;
using Dorvevia.G3.Services.AppInsights;
using Dorvevia.G3.Services.FileSupport;
using Dorvevia.G3.Services.FileSupport.Interfaces;
using Dorvevia.G3.Services.Machine;
using Dorvevia.G3.Services.Machine.Helpers;
using Dorvevia.G3.Services.Machine.Interfaces;

namespace Dorvevia.G3.Example
{
    /// <summary>
    /// Does the host application's part: creates the folders an installer would, opens the log,
    /// registers the services and prints what each gives.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var paths = new PathRetrievalService(false);
            Directory.CreateDirectory(paths.G3CommonAppDataPath);
            Directory.CreateDirectory(paths.G3LocalAppDataPath);

            AppGuardian.Open(paths.AppGuardianPath);
            Telemetry.SetAppInsightsLogFilePath(paths.AppInsightsPath);

            var container = new IOCContainerFactory().GetInversionOfControlImpl(IocContainer.Unity);
            // Registered as an instance so that resolved services get this configured object
            // rather than one the container builds.
            container.RegisterInstance<IPathRetrievalService>(paths);
            container.Register<IBinarySerializationService, BinarySerializationService>();
            container.Register<IEncryptionService, EncryptionService>();
            container.Register<IHardwareIdentificationService, HardwareIdentificationService>();
            container.Register<IViewerVersionService, ViewerVersionService>();

            var cpu = new HardwareQueryHelper();
            Console.WriteLine($"Machine fingerprint: {container.Resolve<IHardwareIdentificationService>().GetHardwareId()}");
            Console.WriteLine($"Processor clock speed: {HardwareQueryHelper.GetProcessorClockSpeed()} MHz");
            Console.WriteLine($"CPU usage: {cpu.GetCpuUsage():0.0} %");
            // Called only after the usage has been read.
            cpu.StopGettingCpuUsage();
            Console.WriteLine($"Literature viewer installed: {container.Resolve<IViewerVersionService>().IsInstalled}");

            AppGuardian.TraceInformation($"Example finished; log at {paths.AppGuardianPath}");
            // Comes after the final trace so that message is written before the log closes.
            AppGuardian.Close();
        }
    }
}
