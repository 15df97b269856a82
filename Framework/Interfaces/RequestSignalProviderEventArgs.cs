using System;
namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    ///   Used as param for the RequestSignalProvider event
    /// </summary>
    public class RequestSignalProviderEventArgs : EventArgs
    {
        public string Name
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }
        public string TransportName
        {
            get
            {
                return this.m_sTransport;
            }
            set
            {
                this.m_sTransport = value;
            }
        }
        public ISignalProviderEx RequestedSignalProvider
        {
            get
            {
                return this.m_iRequestedSignalProvider;
            }
            set
            {
                this.m_iRequestedSignalProvider = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestSignalProviderEventArgs"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public RequestSignalProviderEventArgs(string name)
        {
            m_sName = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestSignalProviderEventArgs"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="transport">The transport.</param>
        public RequestSignalProviderEventArgs(string name, string transport)
        {
            m_sName = name;
            // This goes through the TransportName setter, while the name is written straight to
            // the field. Both end up in plain fields.
            this.TransportName = transport;
        }

        private string m_sName = string.Empty;
        /// <summary>
        /// Stays null when the one-argument constructor is used, unlike the name, which defaults to
        /// empty.
        /// </summary>
        private string m_sTransport;
        /// <summary>
        /// Null until a handler supplies the provider. Callers must check it after raising the
        /// event.
        /// </summary>
        private ISignalProviderEx m_iRequestedSignalProvider;
    }
}
