/*
 * Drives a boot-mode device over the application's connection, reading back and writing the device
 * region from 0x10000 up to 0x40000 with 64-byte packets. Each request starts with a command byte
 * and its XOR with 0xa5, and each reply starts with 0x5a (or 0x5b for reads) and echoes the
 * command. ReadData(bool) fetches four key bytes into the private fields, and WriteData refuses to
 * start until all four are nonzero because it uses them to scramble every payload. ParseStatus
 * compares SHA-1 digests of the image and the read-back, and writes the image instead when the
 * device reports the region not available. ParseStatusChecked fetches keys and then writes
 * directly.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

internal sealed class BootFirmwareImage : FirmwareImage, IDisposable
{
    public override FirmwareImage.UpdateResult CheckConnection()
    {
        if (!IsBootDeviceReady())
        {
            return FirmwareImage.UpdateResult.FailedUsb;
        }

        // Probe packet: byte 0 is the command and byte 1 its check byte, so 0xfe ^ 0xa5 = 0x5b;
        // the other 62 bytes stay zero.
        byte cmd = 0xfe;
        byte[] line = new byte[64];
        line[0] = cmd;
        line[1] = (byte)(cmd ^ 0xa5);

        IoResult ret = AppContext.GetConnection().Write(line);
        if (ret == IoResult.Success)
        {
            line = AppContext.GetConnection().Read();
            // A reply counts only if byte 0 is 0x5a and byte 1 echoes the command; a null or empty
            // reply is a read failure.
            if (line == null || line.Length == 0 || line[0] != 0x5a || line[1] != cmd)
            {
                return FirmwareImage.UpdateResult.FailedRead;
            }
        }
        else
        {
            return FirmwareImage.UpdateResult.FailedWrite;
        }

        return FirmwareImage.UpdateResult.Success;
    }

    private bool IsBootDeviceReady()
    {
        // Each transfer method checks this first and returns FailedUsb when the configured mode is
        // not MK2_boot or the connection is closed.
        return AppSettings.GetDeviceMode() == DeviceMode.MK2_boot && AppContext.GetConnection().IsOpen();
    }

    public override FirmwareImage.UpdateResult GetStatus()
    {
        if (!IsBootDeviceReady())
        {
            return FirmwareImage.UpdateResult.FailedUsb;
        }

        // Command 0xfc (check byte 0x59) is sent without reading any reply, so Success here means
        // only that the write went through.
        byte cmd = 0xfc;
        byte[] line = new byte[64];
        line[0] = cmd;
        line[1] = (byte)(cmd ^ 0xa5);

        IoResult ret = AppContext.GetConnection().Write(line);
        if (ret != IoResult.Success)
        {
            return FirmwareImage.UpdateResult.FailedWrite;
        }

        return FirmwareImage.UpdateResult.Success;
    }

    public override FirmwareImage.UpdateResult GetDeviceInfo()
    {
        // Asks for key bytes with the 0xaa flag in byte 2; see ReadData(bool).
        return ReadData(true);
    }

    public override FirmwareImage.UpdateResult ParseStatus(Stream stream)
    {
        FirmwareImage.UpdateResult ret = FirmwareImage.UpdateResult.Unknown;

        // Images shorter than 100 bytes are rejected before any device traffic.
        if (stream.Length < 100)
        {
            return FirmwareImage.UpdateResult.FailedData;
        }

        byte[] hash = null;
        byte[] reply = null;
        using (SHA1Managed hs = new SHA1Managed())
        {
            // ComputeHash reads from the stream's current position to its end, so the digest
            // covers the whole image only when the caller passes it rewound.
            hash = hs.ComputeHash(stream);
        }

        using (MemoryStream ms = new MemoryStream())
        {
            // Reads the whole region into ms. NotAvailable means the device answered 0xab and
            // supplied fresh key bytes, so the image is written with the request variant instead
            // of being compared.
            ret = ReadData(ms);
            if (ret == FirmwareImage.UpdateResult.NotAvailable)
            {
                return WriteData(stream, true);
            }
            else if (ret != FirmwareImage.UpdateResult.Success)
            {
                return ret;
            }
            else
            {
                // Rewinds so the second digest starts at the first byte read back.
                ms.Position = 0;
                // The read-back is 3781 packets of 52 bytes, more than any image that fits the
                // region, so it is cut to the image length. For example, a 0x1234-byte image is
                // compared with the first 0x1234 bytes read. A longer image is not cut and its
                // digests differ.
                if (stream.Length < ms.Length)
                {
                    ms.SetLength(stream.Length);
                }

                using (SHA1Managed hs = new SHA1Managed())
                {
                    reply = hs.ComputeHash(ms);
                }
                ms.Close();
            }
        }

        // A missing digest or differing digests turn the result into FailedMismatch.
        if (hash == null || reply == null || !BytesEqual(hash, reply))
        {
            ret = FirmwareImage.UpdateResult.FailedMismatch;
        }
        return ret;
    }

    public override FirmwareImage.UpdateResult ParseStatusChecked(Stream stream)
    {
        // Keys must be fetched first, because WriteData returns FailedWrite while any of them is
        // zero.
        FirmwareImage.UpdateResult ret = ReadData(false);
        if (ret == FirmwareImage.UpdateResult.Success)
        {
            ret = WriteData(stream, false);
        }
        return ret;
    }

    #region USB
    protected override Stream OpenImageStream()
    {
        return LoadEmbeddedResource(FileName.exMK2Logo);
    }

    private FirmwareImage.UpdateResult ReadData(bool request)
    {
        if (!IsBootDeviceReady())
        {
            return FirmwareImage.UpdateResult.FailedUsb;
        }

        byte cmd = 0xf7;

        byte[] line = new byte[64];
        line[0] = cmd;
        line[1] = (byte)(cmd ^ 0xa5);
        if (request)
        {
            // Byte 2 set to 0xaa marks the variant used by GetDeviceInfo; ParseStatusChecked sends
            // it as zero.
            line[2] = 0xaa;
        }

        IoResult ret = AppContext.GetConnection().Write(line);
        if (ret != IoResult.Success)
        {
            return FirmwareImage.UpdateResult.FailedWrite;
        }

        // Keys are zeroed once the write succeeds and before the reply is checked, so a bad reply
        // leaves them zero and blocks WriteData.
        HeaderTitleAdditionalSensor = 0;
        FeedHoldAdditionalSensor = 0;
        OriginInAdditionalSensor = 0;
        PointAdditionalSensor = 0;

        line = AppContext.GetConnection().Read();
        if (line == null || line.Length == 0 || line[0] != 0x5a || line[1] != cmd)
        {
            return FirmwareImage.UpdateResult.FailedRead;
        }

        // Key bytes come from fixed reply offsets 10, 15, 34 and 47.
        HeaderTitleAdditionalSensor = line[10];
        FeedHoldAdditionalSensor = line[15];
        OriginInAdditionalSensor = line[34];
        PointAdditionalSensor = line[47];

        return FirmwareImage.UpdateResult.Success;
    }

    /// <summary>
    /// Reads the region with command 0xf8 and appends each decoded payload to stream, which may be
    /// null. The address goes into bytes 2–5 in BitConverter byte order. The loop stops at the
    /// first error, and ret tells which kind.
    /// </summary>
    private FirmwareImage.UpdateResult ReadData(Stream stream)
    {
        if (!IsBootDeviceReady())
        {
            return FirmwareImage.UpdateResult.FailedUsb;
        }

        FirmwareImage.UpdateResult ret = FirmwareImage.UpdateResult.Success;

        // Payload occupies reply bytes 10–61 and byte 63 is the checksum. Since 0x30000 is not a
        // multiple of 52, the last packet starts at 0x3ffd0.
        byte size = 52; // data of packet
        uint addr = 0x00010000;
        uint lastAddr = 0x00040000;

        for (; addr < lastAddr; addr += size)
        {
            if (AppContext.IsDebug())
            {
                // Progress is the offset from 0x10000 against a 0x30000 total; the hex address
                // label is shown only in debug mode.
                NotifyProgress((long)(addr - 0x00010000), 0x00030000, "READ:0x" + addr.ToString("x6"), 16);
            }
            else
            {
                NotifyProgress((long)(addr - 0x00010000), 0x00030000, String.Empty, 16);
            }

            byte[] buf = null;
            byte[] recv = null;
            byte cmd = 0xf8;
            try
            {
                buf = new byte[64];

                buf[0] = cmd;
                buf[1] = (byte)(cmd ^ 0xa5);
                byte[] array = BitConverter.GetBytes(addr);
                buf[2] = array[0];
                buf[3] = array[1];
                buf[4] = array[2];
                buf[5] = array[3];
                buf[6] = size;

                // Bytes 7–63 get random values in 5–254. Byte 9 is then set to 10–59, and reply
                // decoding uses it as an index into this buffer, so buf[9] + 3 stays inside the 64
                // bytes.
                for (int i = 7; i < 64; ++i)
                {
                    buf[i] = (byte)(MathHelpers.Rng.Next(250) + 5);
                }

                buf[9] = (byte)(MathHelpers.Rng.Next(50) + 10);
                buf[63] = (byte)(MathHelpers.Rng.Next(50) + 10);

                // Bytes 13, 17, 18, 28, 33, 39 and 47 are each an earlier byte XOR (an address
                // byte plus a constant), with a fixed value replacing a zero result. For example,
                // buf[12] = 0x20 and buf[2] = 0x05 give 0x20 ^ 0x10 = 0x30. Bytes 18, 39 and 47
                // read bytes set just before them, so this order matters.
                buf[13] = (byte)(buf[12] ^ (buf[2] + 11));
                if (buf[13] == 0)
                {
                    buf[13] = 11;
                }
                buf[17] = (byte)(buf[15] ^ (buf[3] + 22));
                if (buf[17] == 0)
                {
                    buf[17] = 22;
                }
                buf[18] = (byte)(buf[17] ^ (buf[2] + 13));
                if (buf[18] == 0)
                {
                    buf[18] = 33;
                }
                buf[28] = (byte)(buf[23] ^ (buf[3] + 24));
                if (buf[28] == 0)
                {
                    buf[28] = 44;
                }
                buf[33] = (byte)(buf[29] ^ (buf[2] + 15));
                if (buf[33] == 0)
                {
                    buf[33] = 55;
                }
                buf[39] = (byte)(buf[33] ^ (buf[3] + 26));
                if (buf[39] == 0)
                {
                    buf[39] = 66;
                }
                buf[47] = (byte)(buf[39] ^ (buf[5] + 17));
                if (buf[47] == 0)
                {
                    buf[47] = 77;
                }

                IoResult ret2 = AppContext.GetConnection().Write(buf);
                if (ret2 != IoResult.Success)
                {
                    ret = FirmwareImage.UpdateResult.FailedWrite;
                    break;
                }
            }
            catch
            {
                // Any exception while building or sending a packet ends the loop as FailedRead.
                ret = FirmwareImage.UpdateResult.FailedRead;
                break;
            }

            try
            {
                recv = AppContext.GetConnection().Read();
                // A valid reply starts with 0x5a or 0x5b, echoes the command in byte 1, and echoes
                // the address and size in bytes 2–6.
                if (recv == null || recv.Length == 0 || recv[1] != cmd || ((recv[0] != 0x5a && recv[0] != 0x5b) || recv[2] != buf[2] || recv[3] != buf[3] || recv[4] != buf[4] || recv[5] != buf[5] || recv[6] != size)) // echo back
                {
                    // On a mismatch, byte 0 picks the outcome. 0xaa gives NotImplemented. 0xab
                    // carries new keys at offsets 20, 25, 44 and 57 and gives NotAvailable.
                    // Anything else is FailedRead.
                    if (recv[0] == 0xaa) // Not supported command.
                    {
                        ret = FirmwareImage.UpdateResult.NotImplemented;
                    }
                    else if (recv[0] == 0xab)
                    {
                        HeaderTitleAdditionalSensor = recv[20];
                        FeedHoldAdditionalSensor = recv[25];
                        OriginInAdditionalSensor = recv[44];
                        PointAdditionalSensor = recv[57];
                        ret = FirmwareImage.UpdateResult.NotAvailable;
                    }
                    else
                    {
                        ret = FirmwareImage.UpdateResult.FailedRead;
                    }
                    break;
                }

                // The checksum is the XOR of the payload, taken on raw bytes for a 0x5b reply and
                // on decoded bytes for a 0x5a reply. It must equal reply byte 63.
                byte sum = 0;
                // bakArr keeps the raw reply. A 0x5b payload byte is XORed with the raw byte three
                // places earlier (7+i against 10+i), which the in-place decoding has already
                // changed for i of 3 or more.
                byte[] bakArr = new byte[64];
                Array.Copy(recv, bakArr, 64);

                for (int i = 0; i < size; i++)
                {
                    if (recv[0] == 0x5b)
                    {
                        sum ^= recv[10 + i];
                    }

                    if (recv[0] == 0x5b)
                    {
                        recv[10 + i] ^= bakArr[7 + i];
                    }

                    // Bit 1 of reply byte 7 picks the mask. Each mask mixes reply header bytes
                    // with the request byte at buf[9], buf[9] + 3 or buf[9] + 2, so a reply
                    // decodes only against the request that produced it.
                    if ((recv[7] & 0x02) != 0)
                    {
                        if (recv[0] == 0x5a)
                        {
                            recv[10 + i] ^= (byte)(recv[2] ^ (recv[4] ^ (recv[7] ^ buf[buf[9]])));
                        }
                        else if (recv[0] == 0x5b)
                        {
                            recv[10 + i] ^= (byte)(recv[2] ^ (recv[4] ^ (recv[7] ^ buf[(buf[9] + 3)])));
                        }
                    }
                    else
                    {
                        recv[10 + i] ^= (byte)(recv[2] ^ (recv[3] ^ (recv[8] ^ buf[(buf[9] + 2)])));
                    }

                    if (recv[0] == 0x5a)
                    {
                        sum ^= recv[10 + i];
                    }
                }

                if (sum != recv[63])
                {
                    ret = FirmwareImage.UpdateResult.FailedRead;

                    break;
                }
            }
            catch
            {
                ret = FirmwareImage.UpdateResult.FailedRead;
                break;
            }

            // Only checked packets reach stream, so after a failure it holds the packets before
            // the failing one.
            if (stream != null && ret == FirmwareImage.UpdateResult.Success)
            {
                stream.Write(recv, 10, size);
            }
        }

        // Resets the progress display whether the loop finished or broke out.
        NotifyProgress(0, 0, String.Empty, 0);

        return ret;
    }

    /// <summary>
    /// Writes the image from 0x10000 on with command 0xf9, or 0xfa with request. Each payload is
    /// XORed with a mask built from address bytes, random byte 9 and two of the four keys. Replies
    /// may hand back replacement keys, so the key state changes during the transfer.
    /// </summary>
    private FirmwareImage.UpdateResult WriteData(Stream writeData, bool request)
    {
        if (!IsBootDeviceReady())
        {
            return FirmwareImage.UpdateResult.FailedUsb;
        }
        if (writeData == null)
        {
            return FirmwareImage.UpdateResult.FailedData;
        }

        FirmwareImage.UpdateResult ret = FirmwareImage.UpdateResult.Success;
        // Keys come from ReadData or an earlier reply and are zeroed by a rejected reply.
        if (HeaderTitleAdditionalSensor == 0)
        {
            return FirmwareImage.UpdateResult.FailedWrite;
        }
        if (FeedHoldAdditionalSensor == 0)
        {
            return FirmwareImage.UpdateResult.FailedWrite;
        }
        if (OriginInAdditionalSensor == 0)
        {
            return FirmwareImage.UpdateResult.FailedWrite;
        }
        if (PointAdditionalSensor == 0)
        {
            return FirmwareImage.UpdateResult.FailedWrite;
        }

        // With 32-byte packets the image offset is the address minus 0x10000, so address 0x10020
        // sends image bytes 0x20–0x3f.
        byte size = 32;

        uint addr = (uint)0x00010000;
        uint lastAddr = (uint)0x00040000;

        bool eoc = false;
        for (; addr < lastAddr; addr += size)
        {
            if (AppContext.IsDebug())
            {
                NotifyProgress((long)(addr - 0x00010000), 0x00030000, (request ? "REQ-WRITE:0x" : "WRITE:0x") + addr.ToString("x6"), 16);
            }
            else
            {
                NotifyProgress((long)(addr - 0x00010000), 0x00030000, String.Empty, 16);
            }

            byte sum = 0;
            byte cmd = 0;
            byte[] buf = null;
            byte[] recv = null;
            int brk = 4096;

            try
            {
                {
                    byte[] line = new byte[64];
                    buf = line;
                }

                if (request)
                {
                    cmd = 0xfa;
                    buf[1] = (byte)(cmd ^ 0xa5);
                }
                else
                {
                    cmd = 0xf9;
                    buf[1] = (byte)(cmd ^ 0xa5);
                }

                buf[0] = cmd;
                byte[] array = BitConverter.GetBytes(addr);
                buf[2] = array[0];
                buf[3] = array[1];
                buf[4] = array[2];
                buf[5] = array[3];
                buf[6] = size;

                // Bytes 7 and 8 flag a packet that starts or ends on a 4096-byte boundary. The
                // packet at 0x10000 sets byte 7, and the one at 0x10fe0 sets byte 8 because
                // 0x10fe0 + 32 = 0x11000.
                if (addr % brk == 0)
                {
                    buf[7] = 0x01;
                }
                if ((addr + size) % brk == 0)
                {
                    buf[8] = 0x01;
                }
                // Byte 9 is random in 1–254, and its bit 0 picks which key pair enters the mask.
                buf[9] = (byte)(MathHelpers.Rng.Next(254) + 1);
                // The 0xff fill pads a short final chunk.
                for (int i = 0; i < size; ++i)
                {
                    buf[10 + i] = 0xff;
                }

                writeData.Position = addr - (uint)0x00010000;
                int rem = (int)(writeData.Length - writeData.Position);
                byte len = size;
                // There are three cases: a full chunk, a partial last chunk that sets eoc, or
                // nothing left, which sends random filler. With request, the empty case sets the
                // length to 0 so nothing is checksummed or scrambled. Without request the loop
                // runs on to 0x40000, sending filler for every address past the image.
                if (rem >= size)
                {
                    writeData.Read(buf, 10, size);
                }
                else if (0 < rem)
                {
                    writeData.Read(buf, 10, rem);
                    eoc = true;
                }
                else
                {
                    for (int i = 0; i < size; ++i)
                    {
                        buf[10 + i] = (byte)(MathHelpers.Rng.Next(254) + 1);
                    }

                    if (request)
                    {
                        len = 0;
                        buf[6] = len;
                    }
                    eoc = true;
                }

                // sum is the XOR of the plain payload before scrambling, e.g. bytes 0x01, 0x02 and
                // 0x04 give 0x07. It goes in byte 63 and must come back in reply byte 2.
                sum = 0;
                for (int i = 0; i < len; ++i)
                {
                    sum ^= buf[10 + i];

                    if ((buf[9] & 0x01) != 0)
                    {
                        // The mask depends on neither i nor the payload, so every byte of one
                        // packet is XORed with the same value.
                        buf[10 + i] ^= (byte)(buf[2] ^ (buf[3] ^ (buf[9] ^ (HeaderTitleAdditionalSensor ^ FeedHoldAdditionalSensor))));
                    }
                    else
                    {
                        buf[10 + i] ^= (byte)(buf[2] ^ (buf[4] ^ (buf[9] ^ (OriginInAdditionalSensor ^ PointAdditionalSensor))));
                    }
                }
                buf[63] = sum;

                IoResult ret2 = AppContext.GetConnection().Write(buf);
                if (ret2 != IoResult.Success)
                {
                    ret = FirmwareImage.UpdateResult.FailedWrite;
                    break;
                }
            }
            catch
            {
                ret = FirmwareImage.UpdateResult.FailedRead;
                break;
            }

            try
            {
                recv = AppContext.GetConnection().Read();
                // A reply passes only if it starts with 0x5a, has the command or command + 1 in
                // byte 1, and has the plain checksum in byte 2. Otherwise all four keys are
                // zeroed, so later writes fail until ReadData refreshes them.
                if (recv == null || recv.Length == 0 || recv[0] != 0x5a || (recv[1] != cmd && recv[1] != (cmd + 1) || recv[2] != sum)) // echo back
                {
                    HeaderTitleAdditionalSensor = 0;
                    FeedHoldAdditionalSensor = 0;
                    OriginInAdditionalSensor = 0;
                    PointAdditionalSensor = 0;
                    ret = FirmwareImage.UpdateResult.FailedRead;

                    break;
                }

                // For 0xf9, a command + 1 reply with bit 0 of byte 3 set replaces the keys from
                // offsets 31, 26, 45 and 51 for the next packet.
                if (buf[0] == 0xf9)
                {
                    if (recv[1] != cmd && (recv[3] & 0x01) != 0)
                    {
                        HeaderTitleAdditionalSensor = recv[31];
                        FeedHoldAdditionalSensor = recv[26];
                        OriginInAdditionalSensor = recv[45];
                        PointAdditionalSensor = recv[51];
                    }
                }
                else if (buf[0] == 0xfa)
                {
                    // For 0xfa, a clear bit 0 before the image ends sets FailedRead while the loop
                    // continues. A set bit 0 replaces the keys from offsets 31, 46, 15 and 21.
                    if ((recv[3] & 0x01) == 0)
                    {
                        if (!eoc)
                        {
                            ret = FirmwareImage.UpdateResult.FailedRead;
                        }
                    }
                    else
                    {
                        HeaderTitleAdditionalSensor = recv[31];
                        FeedHoldAdditionalSensor = recv[46];
                        OriginInAdditionalSensor = recv[15];
                        PointAdditionalSensor = recv[21];
                    }
                }
            }
            catch
            {
                ret = FirmwareImage.UpdateResult.FailedRead;

                break;
            }

            // Only the request variant stops once the image has ended.
            if (eoc && request)
            {
                break;
            }
        }

        NotifyProgress(0, 0, String.Empty, 0);

        return ret;
    }
    #endregion

    /// <summary>
    /// These four key bytes are shared by ReadData and WriteData; zero means the key was not
    /// received or was invalidated.
    /// </summary>
    private byte HeaderTitleAdditionalSensor;
    private byte FeedHoldAdditionalSensor;
    private byte OriginInAdditionalSensor;
    private byte PointAdditionalSensor;
}
