/*
 * Describes a service message by state, severity and text, with an optional exception. The
 * properties have private setters and are assigned only by the constructors.
 */
using System;

namespace Dorvevia.G3.Framework.Interfaces
{
    public class ServiceMessageEventArgs : EventArgs
    {
        public E_SERVICE_MESSAGE_SEVERITY Severity { get; private set; }
        public E_SERVICE_MESSAGE_STATE State { get; private set; }
        public string Message { get; private set; }
        public Exception Exception { get; private set; }

        public ServiceMessageEventArgs(E_SERVICE_MESSAGE_STATE state,
            string message,
            E_SERVICE_MESSAGE_SEVERITY severity)
        {
            State = state;
            Message = message;
            Severity = severity;
            Exception = null;
        }

        /// <summary>
        /// Exception form: the state is always Error and the severity always ERROR.
        /// </summary>
        public ServiceMessageEventArgs(string message, Exception exception)
        {
            State = E_SERVICE_MESSAGE_STATE.Error;
            Message = message;
            Severity = E_SERVICE_MESSAGE_SEVERITY.ERROR;
            Exception = exception;
        }
    }
}
