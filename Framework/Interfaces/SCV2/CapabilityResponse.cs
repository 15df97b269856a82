/*
 * Property bag for a capability reply. It adds to BasicResponse the module's name, whether
 * configuration is required, a configuration version and a city ID. Every property is a plain get
 * and set over its own field, with no checks.
 */
namespace Dorvevia.G3.Framework.Interfaces.SCV2
{
    public class CapabilityResponse : BasicResponse
    {
        #region Data Members
        private ModuleName m_ModuleName;
        private bool m_bConfigurationRequired;
        private uint m_uiConfigurationVersion;
        private uint m_uiModuleCityID;
        #endregion

        #region Properties
        public ModuleName ModuleName
        {
            get
            {
                return m_ModuleName;
            }
            set
            {
                m_ModuleName = value;
            }
        }

        public bool ConfigurationRequired
        {
            get
            {
                return m_bConfigurationRequired;
            }
            set
            {
                m_bConfigurationRequired = value;
            }
        }

        public uint ConfigurationVersion
        {
            get
            {
                return m_uiConfigurationVersion;
            }
            set
            {
                m_uiConfigurationVersion = value;
            }
        }

        /// <summary>
        /// Held as uint, whereas IDeviceInfo.CityId and DfmResponse.CityId are 16-bit signed, so
        /// comparing them needs a conversion.
        /// </summary>
        public uint ModuleCityID
        {
            get
            {
                return m_uiModuleCityID;
            }
            set
            {
                m_uiModuleCityID = value;
            }
        }
        #endregion
    }
}
