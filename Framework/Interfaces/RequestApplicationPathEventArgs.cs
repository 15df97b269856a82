/*
 * Holds a settable application path that is empty until set. Unlike most argument types here, it
 * does not derive from EventArgs.
 */
namespace Dorvevia.G3.Framework.Interfaces
{
    public class RequestApplicationPathEventArgs
    {
        public string AppPath
        {
            get { return m_sAppPath; }
            set { m_sAppPath = value; }
        }

        private string m_sAppPath = string.Empty;
    }
}
