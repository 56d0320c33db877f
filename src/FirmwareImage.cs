/*
 * Finds a connected device, switches it into firmware-update mode if needed, and returns a
 * concrete image object that reads status and decrypts embedded firmware packages. OpenDevice
 * first sends a 0xFD command report through a HID device or the app connection and waits while
 * reporting progress. It then looks for the update-mode HID device or a boot-mode connection and
 * wraps it in a subclass. Status reads pass a stream from OpenImageStream or from a file to the
 * abstract ParseStatus or ParseStatusChecked. Subclasses get firmware through
 * LoadEmbeddedResource, which unpacks a manifest resource and decrypts it with Rijndael into
 * memory.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

internal abstract partial class FirmwareImage : IDisposable
{
    /// <summary>
    /// Multicast delegate holding the progress listeners; OpenDevice attaches its callback
    /// directly, and other callers go through AddProgressCallback and RemoveProgressCallback.
    /// </summary>
    private ProgressCallback _updateProgress;

    public abstract UpdateResult GetStatus();
    public abstract UpdateResult GetDeviceInfo();
    public abstract UpdateResult ParseStatus(Stream firmware);
    public abstract UpdateResult ParseStatusChecked(Stream firmware);
    public abstract UpdateResult CheckConnection();
    protected abstract Stream OpenImageStream();

    /// <summary>
    /// Public wrappers over the abstract CheckConnection and OpenImageStream.
    /// </summary>
    public UpdateResult Verify() { return CheckConnection(); }
    public Stream GetDataStream() { return OpenImageStream(); }

    /// <summary>
    /// Synchronized locks on the instance, so concurrent add and remove calls can't lose each
    /// other's delegate combination.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddProgressCallback(ProgressCallback value) { _updateProgress += value; }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveProgressCallback(ProgressCallback value) { _updateProgress -= value; }

    /// <summary>
    /// Forwards the arguments unchanged to every attached listener, and does nothing when none is
    /// attached.
    /// </summary>
    public void NotifyProgress(long value, long max, string fileName, int progressType)
    {
        if (_updateProgress != null)
        {   
            _updateProgress(value, max, fileName, progressType);
        }
    }

    /// <summary>
    /// Returns null when neither the update-mode HID device nor a boot-mode connection is found;
    /// the caller owns the returned object and the HID handle it holds.
    /// </summary>
    public static FirmwareImage OpenDevice(ProgressCallback progress)
    {
        FirmwareImage update = null;
        bool handled = false;
        string path;

        // First phase: ask a device running normal firmware to restart into update mode; the
        // handled flag lets only the first matching route send the command.
        if (!handled)
        {
            path = HidDevice.FindDevice(0x2121, 0x2121);
            if (path != null)
            {
                using (HidDevice hid = HidDevice.Open(path))
                {
                    if (hid != null)
                    {
                        // A 64-byte report whose first byte is 0xFD and whose remaining bytes stay
                        // zero.
                        byte[] data = new byte[64];
                        data[0] = 0xfd;
                        hid.WriteReport(data);
                        handled = true;
                    }
                }
            }
        }

        if (!handled && AppSettings.GetDeviceMode() == DeviceMode.MK1 && AppContext.GetConnection().IsOpen())//mk1
        {
            byte[] data = new byte[64];
            data[0] = 0xfd;
            AppContext.GetConnection().Write(data);
            handled = true;
        }

        if (!handled && AppSettings.GetDeviceMode() == DeviceMode.MK2 && AppContext.GetConnection().IsOpen())//mk2
        {
            // MK2 gets the same command with a second byte of 0x58.
            byte[] data = new byte[64];
            data[0] = 0xfd;
            data[1] = 0x58;
            AppContext.GetConnection().Write(data);
            handled = true;
        }

        if (handled)
        {
            // Waits while the device restarts: 499 steps of at least 10 ms, about five seconds,
            // reporting ii of 500 with type 1 and pumping the UI message loop so the window keeps
            // responding.
            for (int ii = 1; ii < 500; ii++)
            {
                if (progress != null)
                {
                    progress(ii, 500, string.Empty, 1);
                }
                Thread.Sleep(10);
                Application.DoEvents();
            }
            // A final call with value and max of 0 marks the end of the wait.
            if (progress != null)
            {
                progress(0, 0, string.Empty, 1);
            }
        }

        // Second phase: look for a device already in update mode, whether it was just switched or
        // was in that mode before.
        handled = false;
        if (!handled)
        {
            path = HidDevice.FindDevice(0x04D8, 0x003C);
            if (path != null)
            {
                // Not wrapped in using, because the returned UsbFirmwareImage keeps this handle.
                HidDevice hid = HidDevice.Open(path);
                if (hid != null)
                {
                    update = new UsbFirmwareImage(hid);
                    update._updateProgress += progress;
                    handled = true;
                }
            }
        }

        // Falls back to the boot-mode connection only when no update-mode HID device was found.
        if (!handled && AppSettings.GetDeviceMode() == DeviceMode.MK2_boot && AppContext.GetConnection().IsOpen())
        {
            update = new BootFirmwareImage();
            update._updateProgress += progress;
            handled = true;
        }

        return update;
    }

    /// <summary>
    /// Returns Unknown without parsing when no stream is available or the stream is empty.
    /// </summary>
    public virtual UpdateResult TryReadStatus()
    {
        UpdateResult status = UpdateResult.Unknown;

        using (Stream firmware = GetDataStream())
        {
            if (firmware != null &&
                firmware.Length > 0)
            {
                UpdateResult result = ParseStatusChecked(firmware);

                status = result;

                firmware.Close();
            }
        }

        return status;
    } 

    /// <summary>
    /// Unlike TryReadStatus, hands the stream to ParseStatus without checking it for null or zero
    /// length.
    /// </summary>
    public virtual UpdateResult ReadStatus()
    {
        UpdateResult status = UpdateResult.Unknown;

        using (Stream data = GetDataStream())
        {
            UpdateResult result = ParseStatus(data);

            status = result;

            data.Close();
        }

        return status;
    }

    /// <summary>
    /// Opens the file read-only while allowing other readers; a missing file surfaces as the
    /// FileStream exception.
    /// </summary>
    public virtual UpdateResult ReadStatusFromFile(string fileName)
    {
        UpdateResult status = UpdateResult.Unknown;

        using (FileStream firmware = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            UpdateResult result = ParseStatus(firmware);

            status = result;

            firmware.Close();
        }

        return status;
    }

    /// <summary>
    /// Same as ReadStatusFromFile, but parses with ParseStatusChecked.
    /// </summary>
    public virtual UpdateResult ReadStatusFromFileChecked(string fileName)
    {
        UpdateResult status = UpdateResult.Unknown;

        using (FileStream firmware = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            UpdateResult result = ParseStatusChecked(firmware);

            status = result;

            firmware.Close();
        }

        return status;
    }

    /// <summary>
    /// Supplies the salt for the key derivation in DecryptInto.
    /// </summary>
    private byte[] Key()
    {
        byte[] key = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        return key;
    }

    /// <summary>
    /// Unpacks the package entry, decrypts it into output and rewinds output to 0; throws when
    /// input isn't a package, and leaves output untouched when extraction fails.
    /// </summary>
    protected void DecryptInto(Stream input, Stream output)
    {
        if (!StreamPacker.IsPackage(input))
        {
            throw new Exception(StringTable.Get(1491459595));
        }
        MemoryStream encoded = new MemoryStream();
        try
        {
            int first = 43;
            string prefix = first.ToString(StringTable.Get(1491459622));
            string separator = StringTable.Get(1491459629);
            int second = 23;
            string PassWord = prefix + separator + second.ToString(StringTable.Get(1491459622));
            // Extracts the entry into memory with a passphrase built from the numbers and table
            // strings above; any failure is caught and turns encoded into null.
            StreamPacker.ExtractEntry(input, encoded, string.Empty, PassWord + (DateTime.Now.AddYears(18).Year - DateTime.Now.AddYears(-214).Year).ToString());
            encoded.Position = 0;
        }
        catch
        {
            encoded = null;
        }

        if (encoded != null)
        {
            using (ConditionalCloseStream cs = new ConditionalCloseStream(output, false))
            {
                int __Length = 44;
                // Key and IV come from the same PasswordDeriveBytes instance, so they must be read
                // in this order: 32 key bytes, then 16 IV bytes.
                PasswordDeriveBytes generateKey = new PasswordDeriveBytes(__Length.ToString() + StringTable.Get(1491459674) + (DateTime.Now.Year - DateTime.Now.AddYears(-214).Year).ToString(), Key());
                using (Rijndael d = Rijndael.Create())
                {
                    d.Key = generateKey.GetBytes(32);
                    d.IV = generateKey.GetBytes(16);
                    // Closing the CryptoStream flushes the final padded block through the wrapper
                    // into output.
                    using (CryptoStream s = new CryptoStream(cs, d.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        byte[] bb = encoded.ToArray();
                        s.Write(bb, 0, bb.Length);
                        s.Close();
                    }
                }
                // Closing stays disabled so the caller's output stream remains open after decryption.
                cs.SetCloseBase(false);
            }
            output.Position = 0; 
        }
    }

    /// <summary>
    /// Uses the first manifest resource whose name starts with the prefix, in the order the
    /// assembly lists them, and returns null if none matches; otherwise it returns a MemoryStream
    /// at position 0, which is empty if extraction failed.
    /// </summary>
    protected Stream LoadEmbeddedResource(string nameStartsWith)
    {
        string[] resources = Assembly.GetExecutingAssembly().GetManifestResourceNames();
        string resource = null;
        foreach (string name in resources)
        {
            if (name.StartsWith(nameStartsWith))
            {
                resource = name;
                break;
            }
        }
        if (string.IsNullOrEmpty(resource))
        {
            return null;
        }
        Stream encrypted = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource);

        MemoryStream plainBuffer = new MemoryStream();

        DecryptInto(encrypted, plainBuffer);
        return plainBuffer;
    }

    /// <summary>
    /// Compares byte by byte; null on either side gives false, and two empty arrays give true.
    /// </summary>
    protected bool BytesEqual(byte[] data, byte[] same)//检查；如果正确则返回true
    {
        if (data == null)
        {
            return false;
        }

        if (same == null)
        {
            return false;
        }

        if (data.Length != same.Length)
        {
            return false;
        }

        for (int ii = 0; ii < data.Length; ii++)
        {
            if (data[ii] != same[ii])
            {
                return false;
            }

            continue;
        }

        return true;
    }

    /// <summary>
    /// Unknown is the value each read method returns until a parse result replaces it.
    /// </summary>
    public enum UpdateResult
    {
        Unknown = 0,
        Success,
        NotInFirmwareMode,
        Failed,
        FailedUsb,
        FailedWrite,
        FailedRead,
        FailedMismatch,
        FailedChecksum,
        FailedCode,
        FailedData,
        NotImplemented,
        NotAvailable
    };

    /// <summary>
    /// Subclasses release their own handles by overriding ReleaseResources.
    /// </summary>
    public void Dispose()
    {
        this.ReleaseResources(true);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Empty in the base class; Dispose always passes true.
    /// </summary>
    protected virtual void ReleaseResources(bool disposing)
    {
    }
}
