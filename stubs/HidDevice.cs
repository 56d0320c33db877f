// Stand-in for the Windows HID class-driver access (setupapi device enumeration, hid.dll, CreateFile
// on the device path, WriteFile of output reports) that FirmwareImage.OpenDevice uses to find a
// controller or a bootloader by vendor/product id. None of that runs here: no HID device is
// enumerated, so FindDevice finds none and OpenDevice goes on through the board connection
// (UsbLink) as the code does when no HID device answers.
using System;

internal sealed class HidDevice : IDisposable
{
    /// <summary>The device path of the first HID device with this vendor/product id, or null.</summary>
    public static string FindDevice(int vendorId, int productId)
    {
        return null;
    }

    public static HidDevice Open(string path)
    {
        return null;
    }

    public bool WriteReport(byte[] report)
    {
        return false;
    }

    public byte[] ReadReport()
    {
        return null;
    }

    public void Dispose()
    {
    }
}
