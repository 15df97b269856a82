using System;

namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    ///   Used as param for the RequestService event
    /// </summary>
    public class RequestServiceEventArgs : System.EventArgs
    {
        public string Name
        {
            get
            {
                return this.m_sName;
            }
            set
            {
                this.m_sName = value;
            }
        }
        /// <summary>
        /// The requester reads this after raising the event. It stays null if no handler supplied a
        /// service.
        /// </summary>
        public IService RequestedService
        {
            get
            {
                return this.m_iRequestedService;
            }
            set
            {
                this.m_iRequestedService = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestServiceEventArgs"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public RequestServiceEventArgs(string name)
        {
            // Name is taken as given. A null name stays null, since there is no empty-string
            // default here.
            this.m_sName = name;
        }

        private string m_sName;
        /// <summary>
        /// Starts null. Only a handler answering the request fills it in.
        /// </summary>
        private IService m_iRequestedService;
    }
}
