using System;

namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>   Progress of a discovery run. </summary>
    ///
    public class DiscoveryProgress
    {
        /// <summary>
        /// Both properties are writable, so one instance can be updated while the run goes on.
        /// </summary>
        public bool Running{ get; set; }

        public string Information { get; set; }
    }
}
