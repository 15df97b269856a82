using System;

namespace Dorvevia.G3.Framework.Interfaces.Transport
{
    public class PortChangedArgs : EventArgs
    {
        /// <summary>
        /// Holds the name of the changed port as a string, not the port itself. It is set only in
        /// the constructor.
        /// </summary>
        private string m_PortThatChangedName = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="PortChangedArgs"/> class.
        /// </summary>
        public PortChangedArgs(string strPortName)
        { m_PortThatChangedName = strPortName; }

        /// <summary>
        /// Gets the port that changed name.
        /// </summary>
        /// <value>The port that changed name.</value>
        public string PortThatChanged
        { get { return m_PortThatChangedName; } }
    }
}
