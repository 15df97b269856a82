using System;
namespace Dorvevia.G3.Framework.Interfaces.SCV2
{
    /// <summary>   Defines operations on the six byte module name.
    ///    
    /// Taken from J1939 - this is the Address Claim Name field
    ///           
    ///The components of the name are defined in J1939-81 Table 2 & Table 3
    /// </summary>
    public class ModuleName
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleName"/> class.
        /// </summary>
        /// <param name="Name">The name.</param>
        /// <exception cref="System.Exception">The module name must be six bytes!</exception>
        public ModuleName(byte[] Name)
        {
            // A null Name fails here with NullReferenceException rather than this message.
            if(Name.Length != 6)
            {
                throw new Exception("The module name must be six bytes!");
            }

            // Byte 0 is the manufacturer, byte 1 the functional group and bytes 2 to 5 the hash.
            // The cast accepts any byte, whether or not the enum defines it.
            m_eManufacturer = (E_MANUFACTURER_ID)Name[0];

            m_eFunctionalGroupCANH = (E_MODULE_ADDRESSES_CAN_H)Name[1];

            System.Buffer.BlockCopy(Name, 2,
                m_ManufacturerHash, 0, 4);

        }

        private E_MANUFACTURER_ID m_eManufacturer;

        /// <summary>
        /// Gets the manufacturer.
        /// </summary>
        /// <value>The manufacturer.</value>
        public E_MANUFACTURER_ID Manufacturer
        {
            get
            {
                return m_eManufacturer;
            }
        }


        private E_MODULE_ADDRESSES_CAN_H m_eFunctionalGroupCANH = E_MODULE_ADDRESSES_CAN_H.NotSet;

        public E_MODULE_ADDRESSES_CAN_H FunctionalGroup_CAN_H
        {
            get
            {
                return m_eFunctionalGroupCANH;
            }
        }

        /// <summary>
        /// ManufacturerHash returns this array as it is, so callers can change this name's hash
        /// through it.
        /// </summary>
        private byte[] m_ManufacturerHash = new byte[4];

        /// <summary>
        /// Gets the manufacturer hash.
        /// </summary>
        /// <value>The manufacturer hash.</value>
        public byte[] ManufacturerHash
        {
            get
            {
                return m_ManufacturerHash;
            }
        }
    }
}
