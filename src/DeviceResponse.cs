/// <summary>
/// Device reply codes, with states 0 to 5 and errors 0x64 to 0x67.
/// </summary>
public enum DeviceResponse
{
    ErrorBuffer = 0x64,
    ErrorUsbReceive = 0x66,
    ErrorUsbSend = 0x67,
    Unknown = 0,
    ErrorUsbCRC = 0x65,
    Stop = 2,
    OK = 1,
    BufferLow = 3,
    Resend = 4,
    Start = 5
}
