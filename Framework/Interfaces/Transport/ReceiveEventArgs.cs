/*
 * Passes handler data and user data to receive handlers, and both can be replaced. It also carries
 * a MessageHandled flag that starts false. Because every handler shares the same instance, the
 * code that raised the event can read back whatever the handlers set.
 */
using System;
namespace Dorvevia.G3.Framework.Interfaces.Transport
{
    public class ReceiveEventArgs : System.EventArgs
    {
        public ReceiveEventArgs(IHandlerData HandlerData, IUserData UserData)
        {
            m_handlerData = HandlerData;
            m_userData = UserData;
        }

        public IHandlerData HandlerData
        {
            get
            {
                return m_handlerData;
            }
            set
            {
                m_handlerData = value;
            }
        }

        public IUserData UserData
        {
            get
            {
                return m_userData;
            }
            set
            {
                m_userData = value;
            }
        }

        private IHandlerData m_handlerData = null;
        private IUserData m_userData = null;

        /// <summary>
        /// Changed only through MessageHandled. Nothing in this class sets it to true.
        /// </summary>
        private bool m_bHandled = false;

        public bool MessageHandled
        {
            get
            {
                return m_bHandled;
            }
            set
            {
                m_bHandled = value;
            }
        }
    }
}
