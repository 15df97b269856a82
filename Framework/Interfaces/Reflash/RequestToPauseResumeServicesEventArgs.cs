/*
 * Event arguments that ask for services to be paused or resumed and carry a result field back to
 * whoever raised the event.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces.Reflash
{
    public class RequestToPauseResumeServicesEventArgs : EventArgs
    {
        public enum E_RequestType
        {
            Pause,
            Resume
        }

        private E_RequestType m_RequestType;
        private bool m_bResult;

        public RequestToPauseResumeServicesEventArgs( E_RequestType RequestType )
        {
            this.RequestType = RequestType;
        }

        public E_RequestType RequestType
        {
            get { return m_RequestType; }
            // The setter is internal, so outside this assembly the request type is fixed by the
            // constructor.
            internal set { m_RequestType = value; }
        }

        /// <summary>
        /// Starts as false, so the raiser sees false unless a handler sets it.
        /// </summary>
        public bool RequestResult
        {
            get { return m_bResult; }
            set { m_bResult = value; }
        }

    }
}
