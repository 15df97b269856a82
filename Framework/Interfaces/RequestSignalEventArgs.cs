using System;
using Dorvevia.G3.Framework.Interfaces.Signals;
namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// Used as a param for the requesting a signal
    /// </summary>
    public class RequestSignalEventArgs : EventArgs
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
      
        public ISignalEx RequestedSignal
        {
            get
            {
                return this.m_iRequestedSignal;
            }
            set
            {
                this.m_iRequestedSignal = value;
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="RequestSignalEventArgs"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public RequestSignalEventArgs(string name)
            : base()
        {
            // Overwrites the empty-string default, so passing null leaves Name null.
            this.m_sName = name;
        }

        private string m_sName = string.Empty;
        /// <summary>
        /// Null until a handler answering the request sets RequestedSignal. The requester must
        /// check for null after raising the event.
        /// </summary>
        private ISignalEx m_iRequestedSignal;
    }
}
