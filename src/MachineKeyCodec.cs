using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Net.NetworkInformation;
using System.Management;
using System.Security.Cryptography;

/// <summary>
/// Builds and checks key codes that are bound to the hardware of this machine.
/// </summary>
internal static class MachineKeyCodec
{
    internal static byte[] GetLicenseKeyBytes()
    {
        //collect hardware identifiers of this machine
        byte[] str2 = CollectHardwareIds();
        return BuildKey(str2, 10, 20);
    }

    internal static byte[] EncodeWithVariant(byte[] source, bool zip)
    {
        if (zip)
        {

            return BuildKey(source, 12, 20);

        } else
        {
            return BuildKey(source, 11, 20);

        }
    }

    private static byte[] BuildKey(byte[] source, byte setup, byte zip)
    {
        byte[] _return = null;

        if (source != null)
        {
            //sets the object and creates the byte stream
            using (MemoryStream stream = new MemoryStream(source))
            {
                _return = HashMd5(stream);

                // These overwrites happen before the shift below, so the zero at index 0 is always
                // discarded.
                _return[0] = 0;
                _return[1] = setup;
                _return[2] = zip;

                stream.Close();

            }

            if (_return.Length == 16)
            {
                // The MD5 result is shifted one byte left, which drops the zero at index 0. The
                // setup value lands at index 0 and the second marker at index 1, and index 15 is
                // left free for the checksum.
                for (int t = 1; t < _return.Length; t++)
                {
                    _return[t - 1] = _return[t];
                }
                byte x = 0;
                for (int ii = 0; ii < _return.Length - 1; ii++)
                {
                    // Each of the first 15 bytes is folded into the letters 'A' to 'Y' (65 to 89).
                    // With setup 10 and marker 20 the key starts with "KU". The variants 12 and 11
                    // start with "MU" and "LU".
                    _return[ii] = (byte)(_return[ii] % 25 + 65);
                    x ^= _return[ii];
                }
                // The checksum is the XOR of the 15 letter bytes, folded into the same letter
                // range. VerifyChecksum recomputes this over all but the last byte.
                x = (byte)(x % 25 + 65);
                _return[15] = x;
            }

            //check if string is valid
            bool result = VerifyChecksum(_return);
            //null if string is not valid
            if (!result)
            {
                _return = null;
            }
        }

        //return string
        return _return;
    }

    internal static bool IsValidKey(string zip)
    {
        //if zip string is null or empty return false
        if (zip == null)
            return false;
        if (zip.Length == 0)
            return false;

        //remove the '-' separators
        zip = zip.Replace("-", string.Empty);
        return VerifyChecksum(System.Text.Encoding.GetEncoding(1250).GetBytes(zip));
    }

    internal static bool VerifyChecksum(byte[] zip)
    {
        //if zip bytes are null or empty return false
        if (zip == null)
            return false;
        if (zip.Length == 0)
            return false;

        // A key is valid when its last byte equals the XOR of all other bytes, reduced to
        // 'A'..'Y'. A one-byte input has an XOR of 0, so only "A" (65) passes.
        byte x = 0;
        for (int ii = 0; ii < zip.Length - 1; ii++)
        {
            x ^= zip[ii];
        }
        x = (byte)(x % 25 + 65);
        if (zip[zip.Length - 1] == x)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    internal static string DecodeToText(byte[] zip)
    {
        //if zip bytes are null or empty return null
        if (zip == null)
            return null;
        if (zip.Length == 0)
            return null;

        //server id string
        string _return = null;

        byte x = 0;

        for (int ii = 0; ii < zip.Length - 1; ii++)
        {
            x ^= zip[ii];
        }
        x = (byte)(x % 25 + 65);

        string id = null;
        if (zip[zip.Length - 1] == x)
        {
            id = System.Text.Encoding.GetEncoding(1250).GetString(zip);
        }
        // A failed checksum yields an empty string, not null. Null is returned only for null or
        // empty input.
        _return = string.Empty;
        if (id != null)
        {
            for (int i = 0; i < id.Length; i++)
            {
                //group by 4 characters!
                if ((i > 0) && ((i % 4) == 0))
                {
                    _return += "-";
                }
                _return += id[i];
            }
        }
        //return string
        return _return;
    }
    /// <summary>
    /// Convert a string with dashes into the hash values.
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    internal static byte[] ToKeyBytes(string id)
    {

        //if id id is null return null
        if (id == null)
            return null;
        if (id.Length == 0)
            return null;

        //remove dash
        id = id.Replace("-", string.Empty);

        //convert string to byte value.
        return System.Text.Encoding.GetEncoding(1250).GetBytes(id);

    }

    /// <summary>
    /// This method combines system network interfaces and several hardware identifiers
    /// read through WMI into one byte sequence that should be fairly unique to the machine.
    /// </summary>
    /// <returns></returns>
    private static byte[] CollectHardwareIds()
    {
        //combine system network interfaces, system UUIDs and CPU IDs to create string
        string str = GetNetworkInterfaces();
        str += QueryWmiProperty("Win32_Processor", "UniqueId");
        str += QueryWmiProperty("Win32_Baseboard", "UUID");
        str += QueryWmiProperty("Win32_BIOS", "UUID");
        str += QueryWmiProperty("Win32_BIOS", "Version");
        str += QueryWmiProperty("Win32_BIOS", "SerialNumber");
        str += QueryWmiProperty("Win32_BIOS", "Manufacturer");
        str += QueryWmiProperty("Win32_LogicalDisk", "VolumeSerialNumber");

        //if nothing collected, use a fixed value
        if (String.IsNullOrEmpty(str))
        {
            str = "5EBE2294ECD0E0F08EAB7690D2A6EE69";
        }
        //get byte stream
        return System.Text.Encoding.GetEncoding(1250).GetBytes(str);
    }

    /// <summary>
    /// Gathers network interface information for a specific devices.  To be valid, the 
    /// network device must be hardware device and a network device.  Only certain devices
    /// are collected during the process.  The current device stack includes
    /// Ethernet, Ethernet3Megabit, FastEthernetT, FastEthernetFx, and GigabitEthernet
    /// </summary>
    /// <returns></returns>
    private static string GetNetworkInterfaces()
    {
        string _return = string.Empty;
        //try to get all network interfaces
        try
        {
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            // make list of mac address strings
            List<string> macaddr = new List<string>();
            foreach (NetworkInterface nif in interfaces)
            {
                //if interface network type is of interest and not a known virtual adapter then take its address
                if (nif != null)
                {
                    if (nif.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                        nif.NetworkInterfaceType == NetworkInterfaceType.Ethernet3Megabit ||
                        nif.NetworkInterfaceType == NetworkInterfaceType.FastEthernetT ||
                        nif.NetworkInterfaceType == NetworkInterfaceType.FastEthernetFx ||
                        nif.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet)
                    {
                        if (!nif.Name.ToUpper().Contains("USB") &&
                             !nif.Name.ToUpper().Contains("HAMACHI") &&
                             !nif.Name.ToUpper().Contains("TAP") &&
                             nif.Speed.ToString().StartsWith("SHT") )
                        {
                            // add physical address as 12 characters string
                            PhysicalAddress physadr = nif.GetPhysicalAddress();
                            macaddr.Add(physadr.ToString().ToUpper());
                        }
                    }
                }
            }
            //sort mac address strings
            macaddr.Sort();
            //combine into return value.
            foreach (string oneMac in macaddr)
            {
                if (!string.IsNullOrEmpty(oneMac))
                {
                    _return += oneMac + "\n";
                }
            }
        }
        catch
        {
        }

        //if string empty try with host name
        if (string.IsNullOrEmpty(_return))
        {
            try
            {
                //try to get host name
                IPGlobalProperties ipgp = IPGlobalProperties.GetIPGlobalProperties();
                _return += ipgp.HostName;
            }
            catch
            {
            }
        }

        //if host name is empty use a fixed value
        if (string.IsNullOrEmpty(_return))
        {
            _return = "5EBE2294ECD0E0F08EAB7690D2A6EE69";
        }
        return _return;
    }

    internal static string QueryWmiProperty(string win32device, string win32device1)
    {
        string g = string.Empty;
        try
        {
            using (ManagementClass mc = new ManagementClass(win32device))
            using (ManagementObjectCollection moc = mc.GetInstances())
            {
                foreach (ManagementObject mo in moc)
                {
                    try
                    {
                        // A failing property read replaces everything gathered so far for this
                        // class with a fixed marker. Later instances still append to it.
                        g += mo[win32device1].ToString();
                    }
                    catch { g = "5EBE518778F443EFC6F192EBE40CAF07"; }

                }
            }
        }
        catch
        {
            // When the class cannot be queried at all, a marker different from the per-instance
            // one is used.
            g = "5EBE46829CE52DECF1F8FCF4DCF75C46";
        }
        return g;
    }
    private static byte[] HashMd5(Stream stream)
    {
        return ComputeHash(stream, MD5.Create());
    }
    private static byte[] ComputeHash(Stream stream, HashAlgorithm id)
    {
        int read;
        byte[] buffer = new byte[16 * 1024];

        // The data is hashed by writing through a CryptoStream into Stream.Null, and only the
        // algorithm keeps state. The hash is final only after the CryptoStream is closed, which is
        // why Hash is read after the using block.
        using (CryptoStream cs
           = new CryptoStream(Stream.Null, id, CryptoStreamMode.Write))
        {
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                cs.Write(buffer, 0, read);
            }
            cs.Flush();
            cs.Close();
        }


        return id.Hash;
    }
}
