namespace Dorvevia.G3.Framework.Interfaces
{
    /// <summary>
    /// When a DFM command is sent out to the device the Last_Command_Return_Status is returned.
    /// 
    /// it contains 4 general failure codes and further 2 bytes of data
    /// 
    /// devices other than engines will not return this exact bit used code 
    /// </summary>
    public enum E_DFM_STATUS
    {
        /// <summary>
        /// NotSet uses 0xFF because 0x00 is already FAILURE_00. As a result default(E_DFM_STATUS)
        /// is FAILURE_00, not NotSet.
        /// </summary>
        NotSet = 0xFF,
        /// <summary>
        /// The detailed status will return why the request failed
        /// </summary>
        FAILURE_00 = 0x00,
        FAILURE_01 = 0x01,
        FAILURE_02 = 0x02,
        FAILURE_03 = 0x03,
        FAILURE_04 = 0x04,
        FAILURE_05 = 0x05,
        FAILURE_06 = 0x06,
        FAILURE_07 = 0x07,
        FAILURE_08 = 0x08,
        FAILURE_09 = 0x09,

        /// <summary>
        /// Members are not in numeric order: IN_PROGRESS is 0x10, while FAILURE_0A and FAILURE_0B
        /// come after it.
        /// </summary>
        IN_PROGRESS = 0x10,

        FAILURE_0A = 0x0A,
        FAILURE_0B = 0x0B,

        COMPLETE = 0x11,

        DATA_RETURNED = 0x40,
        FAILURE_AUTHENTICATION = 0x12,
        FAILURE_UNKNOWN = 0x13,

        UNKOWN_FAILURE = 0x14,
        FAILURE_TIMEOUT = 0x15
    }
}
