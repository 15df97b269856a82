using System;

namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// NotSet is 0, so a service that never reported a status reads as NotSet.
    /// </summary>
    public enum E_SERVICE_STATUS
    {
        NotSet = 0,
        Starting,
        Running,
        Paused,
        ShuttingDown,
        Shutdown,
		Error
    }

    /// <summary>
    /// This interface contains a list of functions that are expected within every service in the G3 Architecture
    /// </summary>
    public interface IService : IDisposable
    {
        /// <summary>
        /// Carries plain EventArgs, so read Status to learn the new value.
        /// </summary>
        event EventHandler StatusChanged;

        /// <summary>
        /// Gets the current status of the Service
        /// </summary>
        E_SERVICE_STATUS Status { get; }

        /// <summary>
        /// Gets the name of the service
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Starts up the Service
        /// </summary>
        bool Startup();

        /// <summary>
        /// Pauses Service Functionality
        /// </summary>
        bool Pause();

        /// <summary>
        /// Resumes Service Functionality
        /// </summary>
        bool Resume();

        /// <summary>
        /// Closes down the service and any and all resources that may be open.
        /// </summary>
        bool Shutdown();
    }
}
