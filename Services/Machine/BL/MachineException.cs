/*
 * Records which hardware source failed, WMI or performance counters, and which collection, query
 * or counter was involved, along with the underlying error.
 */
using System;

namespace Dorvevia.G3.Services.Machine.BL
{
    public enum HardwareHandler { WMI, PerformanceTimers };
    public class MachineException : Exception
    {

        /// <summary>
        /// The message and innerException go straight to Exception; collection holds whatever name
        /// or query the caller was using.
        /// </summary>
        public MachineException(HardwareHandler handler, string collection, string message, Exception innerException)
            : base(message, innerException) 
        {
            this.CollectionName = collection;
            this.HardwareHandler = handler;
        }

        public string CollectionName { get; set; }

        public HardwareHandler HardwareHandler { get; set; }
    }
}
