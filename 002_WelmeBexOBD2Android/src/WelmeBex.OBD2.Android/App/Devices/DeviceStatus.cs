namespace App.Devices
{
    /// <summary>
    /// The OBD protocols an ELM327-compatible adapter speaks, numbered as the adapter numbers them (ATSPn, ATDPN).
    /// </summary>
    public enum DeviceStatus
    {
        Automatic = 0,
        SAEJ1850PWM = 1,
        SAEJ1850VPW = 2,
        ISO9141_2 = 3,
        ISO14230_4KWP_5BAUD = 4,
        ISO14230_4KWP_FAST = 5,
        ISO15765_4CAN_11_500 = 6,
        ISO15765_4CAN_29_500 = 7,
        ISO15765_4CAN_11_250 = 8,
        ISO15765_4CAN_29_250 = 9,
        SAEJ1939CAN_29_250 = 10,
        UserCAN1_11_125 = 11,
        UserCAN2_11_50 = 12
    }

    /// <summary>
    /// The kind of adapter interpreter that reads the vehicle's frames (kept in the adapter report).
    /// </summary>
    public enum FrameReader
    {
        Unknown = 0,
        Elm327 = 1,
        Stn = 2,
        Demo = 3
    }

    /// <summary>
    /// How the adapter lays out one frame of an answer: its header bytes and framing.
    /// </summary>
    public enum MessageFormat
    {
        /// <summary>Headers off: data bytes only.</summary>
        Raw = 0,
        /// <summary>ISO 15765-4 CAN, 11-bit identifier and PCI byte.</summary>
        Can11Bit = 1,
        /// <summary>ISO 15765-4 CAN, 29-bit identifier and PCI byte.</summary>
        Can29Bit = 2,
        /// <summary>SAE J1850, ISO 9141-2, ISO 14230-4: 3 header bytes, data, check byte.</summary>
        ThreeByteHeader = 3
    }

    /// <summary>
    /// Who reported an error: the adapter itself, or the vehicle behind it.
    /// </summary>
    public enum ErrorOrigin
    {
        Primary = 0,
        Secondary = 1
    }

    /// <summary>
    /// The errors an ELM327-compatible adapter (or the vehicle, by a negative response) reports.
    /// </summary>
    public enum ErrorCode
    {
        Unknown = 0,
        Timeout,
        UnableToConnect,
        BusInitError,
        BusBusy,
        BusError,
        CanError,
        DataError,
        ReceiveError,
        BufferFull,
        FeedbackError,
        Stopped,
        LowVoltageReset,
        InternalError,
        CommandNotUnderstood,
        NegativeResponse,
        ConnectionLost
    }
}
