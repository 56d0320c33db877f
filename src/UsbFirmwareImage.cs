using System;
using System.IO;

/// <summary>
/// Firmware update through the Microchip HID bootloader (VID 0x04D8, PID 0x003C) that MK1
/// controllers restart into. Every request is one 64-byte report: byte 0 the command, bytes 1..4
/// the address (LE), byte 5 the data length, data right-aligned at the end of the report. The
/// program memory range comes from the device's QUERY_DEVICE answer.
/// </summary>
internal sealed class UsbFirmwareImage : FirmwareImage
{
    private const byte QueryDevice = 0x02;
    private const byte EraseDevice = 0x04;
    private const byte ProgramDevice = 0x05;
    private const byte ProgramComplete = 0x06;
    private const byte GetData = 0x07;
    private const byte ResetDevice = 0x08;

    private readonly HidDevice hid;
    private int dataSize;
    private uint programStart;
    private uint programSize;

    public UsbFirmwareImage(HidDevice hid)
    {
        this.hid = hid;
    }

    private byte[] Request(byte cmd, uint addr, int size, bool answer)
    {
        byte[] line = new byte[64];
        line[0] = cmd;
        Array.Copy(BitConverter.GetBytes(addr), 0, line, 1, 4);
        line[5] = (byte)size;
        return Exchange(line, answer);
    }

    private byte[] Exchange(byte[] line, bool answer)
    {
        if (!hid.WriteReport(line))
        {
            return null;
        }
        return answer ? hid.ReadReport() : line;
    }

    public override FirmwareImage.UpdateResult CheckConnection()
    {
        byte[] reply = Request(QueryDevice, 0, 0, true);
        if (reply == null)
        {
            return FirmwareImage.UpdateResult.FailedUsb;
        }
        return reply[0] == QueryDevice ? FirmwareImage.UpdateResult.Success : FirmwareImage.UpdateResult.FailedRead;
    }

    /// <summary>Restarts the device into its firmware; nothing is read back.</summary>
    public override FirmwareImage.UpdateResult GetStatus()
    {
        return Request(ResetDevice, 0, 0, false) == null ? FirmwareImage.UpdateResult.FailedWrite : FirmwareImage.UpdateResult.Success;
    }

    /// <summary>
    /// Reads the data field size and the first program memory region (type 1) from the
    /// QUERY_DEVICE answer: regions of 9 bytes (type, address, size) from byte 3 up to type 0xff.
    /// </summary>
    public override FirmwareImage.UpdateResult GetDeviceInfo()
    {
        byte[] reply = Request(QueryDevice, 0, 0, true);
        if (reply == null)
        {
            return FirmwareImage.UpdateResult.FailedUsb;
        }
        if (reply[0] != QueryDevice)
        {
            return FirmwareImage.UpdateResult.FailedRead;
        }
        dataSize = reply[1];
        for (int i = 3; i + 9 <= 64 && reply[i] != 0xff; i += 9)
        {
            if (reply[i] == 0x01)
            {
                programStart = BitConverter.ToUInt32(reply, i + 1);
                programSize = BitConverter.ToUInt32(reply, i + 5);
                return FirmwareImage.UpdateResult.Success;
            }
        }
        return FirmwareImage.UpdateResult.FailedData;
    }

    /// <summary>Compares the program memory read back from the device with the image.</summary>
    public override FirmwareImage.UpdateResult ParseStatus(Stream stream)
    {
        FirmwareImage.UpdateResult ret = GetDeviceInfo();
        if (ret != FirmwareImage.UpdateResult.Success)
        {
            return ret;
        }
        byte[] image = ReadImage(stream);
        for (int offset = 0; offset < image.Length; offset += dataSize)
        {
            NotifyProgress(offset, image.Length, String.Empty, 16);
            int size = Math.Min(dataSize, image.Length - offset);
            byte[] reply = Request(GetData, programStart + (uint)offset, size, true);
            if (reply == null || reply[0] != GetData)
            {
                ret = FirmwareImage.UpdateResult.FailedRead;
                break;
            }
            for (int i = 0; i < size; i++)
            {
                if (reply[64 - size + i] != image[offset + i])
                {
                    ret = FirmwareImage.UpdateResult.FailedMismatch;
                }
            }
            if (ret != FirmwareImage.UpdateResult.Success)
            {
                break;
            }
        }
        NotifyProgress(0, 0, String.Empty, 0);
        return ret;
    }

    /// <summary>Erases the device, then writes the image into its program memory.</summary>
    public override FirmwareImage.UpdateResult ParseStatusChecked(Stream stream)
    {
        FirmwareImage.UpdateResult ret = GetDeviceInfo();
        if (ret != FirmwareImage.UpdateResult.Success)
        {
            return ret;
        }
        byte[] image = ReadImage(stream);
        if (image.Length > programSize)
        {
            return FirmwareImage.UpdateResult.FailedData;
        }
        // The erase has finished once the device answers a query again.
        if (Request(EraseDevice, 0, 0, false) == null || CheckConnection() != FirmwareImage.UpdateResult.Success)
        {
            return FirmwareImage.UpdateResult.FailedWrite;
        }
        for (int offset = 0; offset < image.Length; offset += dataSize)
        {
            NotifyProgress(offset, image.Length, String.Empty, 16);
            int size = Math.Min(dataSize, image.Length - offset);
            byte[] line = new byte[64];
            line[0] = ProgramDevice;
            Array.Copy(BitConverter.GetBytes(programStart + (uint)offset), 0, line, 1, 4);
            line[5] = (byte)size;
            Array.Copy(image, offset, line, 64 - size, size);
            if (Exchange(line, false) == null)
            {
                ret = FirmwareImage.UpdateResult.FailedWrite;
                break;
            }
        }
        if (ret == FirmwareImage.UpdateResult.Success && Request(ProgramComplete, 0, 0, false) == null)
        {
            ret = FirmwareImage.UpdateResult.FailedWrite;
        }
        NotifyProgress(0, 0, String.Empty, 0);
        return ret;
    }

    private static byte[] ReadImage(Stream stream)
    {
        MemoryStream ms = new MemoryStream();
        stream.Position = 0;
        stream.CopyTo(ms);
        return ms.ToArray();
    }

    protected override Stream OpenImageStream()
    {
        return LoadEmbeddedResource(FileName.exMK1Logo);
    }

    protected override void ReleaseResources(bool disposing)
    {
        if (disposing && hid != null)
        {
            hid.Dispose();
        }
    }
}
