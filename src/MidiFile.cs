/*
 * Reads a standard MIDI file from disk into an EventTrackCollection. The header chunk is checked
 * for its tag and a length of 6; then format, track count and ticks per quarter note are read.
 * Multi-byte values are stored big-endian and swapped by Convert32 and Convert16, since
 * BinaryReader reads little-endian. Each track chunk's events are appended, with absolute ticks,
 * to a track created in advance. Note-ons are paired with note-offs during reading, and strict
 * mode turns pairing errors, early end-of-track and leftover notes into FormatException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

/// <summary>
/// 管理Midi文件。支持Midi标准文件格式1。
/// </summary>
public sealed class MidiFile
{
    private EventTrackCollection tracksChunks;
    private ushort format;
    private ushort pulsePerQuarterNote;
    private bool strict;

    /// <summary>
    /// 打开Midi文件。
    /// </summary>
    public MidiFile(string midiFileName, bool strict)
    {
        this.strict = strict;

        using (BinaryReader reader = new BinaryReader(File.OpenRead(midiFileName)))
        {
            // 4个字符为文件类型标志。
            string mthd = Encoding.ASCII.GetString(reader.ReadBytes(4));
            if (mthd != StringTable.GetString(1491398475))
            {
                throw new FormatException(StringTable.GetString(1491398512));
            }

            // 剩余文件头部长度，4字节。
            uint lengthOfHeader = Convert32(reader.ReadUInt32());
            if (lengthOfHeader != 6)
            {
                throw new FormatException(StringTable.GetString(1491397763));
            }

            // 文件格式，2字节。
            this.format = Convert16(reader.ReadUInt16());

            // 逻辑音轨数量，2字节。
            ushort numberOfTrack = Convert16(reader.ReadUInt16());

            // 四分音符需要的脉冲数量，2字节。
            this.pulsePerQuarterNote = Convert16(reader.ReadUInt16());

            // Any nonzero format, including 2, is passed as 1. The tracks are created up front so
            // FindTrack(trackIndex) succeeds below.
            this.tracksChunks = new EventTrackCollection(this.format != 0 ? 1 : 0, this.pulsePerQuarterNote);
            for (int trackIndex = 0; trackIndex < numberOfTrack; ++trackIndex)
            {
                this.tracksChunks.AddTrack();
            }

            long ticks = 0;
            // 读取多个逻辑音轨
            for (int trackIndex = 0; trackIndex < numberOfTrack; ++trackIndex)
            {
                // Only format 1 restarts the clock per track. In formats 0 and 2 each track's
                // ticks continue from where the previous track ended.
                if (this.format == 1) { ticks = 0; }

                // 4个字符为音轨标志。
                mthd = Encoding.ASCII.GetString(reader.ReadBytes(4));
                if (mthd != StringTable.GetString(1491397806))
                {
                    throw new FormatException(StringTable.GetString(1491397843));
                }

                lengthOfHeader = Convert32(reader.ReadUInt32());
                long p = reader.BaseStream.Position;
                MidiEvent e = null;
                List<ActiveNote> notesOn = new List<ActiveNote>();
                // Reads events until the position reaches the chunk start plus the declared
                // length; lengthOfHeader now holds the track length.
                while (reader.BaseStream.Position < p + lengthOfHeader)
                {
                    e = MidiEvent.Create(reader, e);
                    // Delta times accumulate into the absolute tick stored on the event; deltas 0,
                    // 96, 96 give ticks 0, 96, 192.
                    ticks += e.getDeltaTime();
                    e.atTick(ticks);
                    this.tracksChunks.FindTrack(trackIndex).Add(e);

                    if (e.getEventType() == MidiStatus.NoteOn)
                    {
                        NoteEvent n = (NoteEvent)e;
                        // A NoteOn with velocity 0 ends a note, as in the MIDI standard, so it is
                        // matched like a NoteOff.
                        if (n.getVelocity() > 0)
                        {
                            notesOn.Add((ActiveNote)n);
                        }
                        else
                        {
                            matchNoteOnToOff(n, notesOn);
                        }
                    }
                    else if (e.getEventType() == MidiStatus.NoteOff)
                    {
                        matchNoteOnToOff((NoteEvent)e, notesOn);
                    }
                    else if (e.getEventType() == MidiStatus.MetaEvent)
                    {
                        MetaEvent me = (MetaEvent)e;
                        if (me.getMetaType() == MetaEventType.EndTrack)
                        {
                            // Without strict mode an early end-of-track is ignored and reading
                            // continues to the chunk's declared end.
                            if (strict)
                            {
                                // 如果还未到音轨末尾，Midi解析失败。
                                if (reader.BaseStream.Position < p + lengthOfHeader)
                                {
                                    throw new FormatException(string.Format(StringTable.GetString(1491397832), trackIndex));
                                }
                            }
                        }
                    }
                }

                // Unmatched notes only raise an error in strict mode; otherwise they stay open and
                // the list is dropped with the chunk.
                if (notesOn.Count > 0)
                {
                    if (strict)
                    {
                        throw new FormatException(string.Format(StringTable.GetString(1491397641), notesOn.Count, this.format));
                    }
                }

                // Checked in every mode: an event overrunning the declared length throws here.
                if (reader.BaseStream.Position != p + lengthOfHeader)
                {
                    throw new FormatException(string.Format(StringTable.GetString(1491397698), lengthOfHeader, p, reader.BaseStream.Position));
                }
            }
        }
    }

    /// <summary>
    /// 获取书写格式。
    /// </summary>
    public int GetFormat()
    {
        return this.format;
    }

    /// <summary>
    /// 获取音轨
    /// </summary>
    public EventTrackCollection GetTracks()
    {
        return this.tracksChunks;
    }

    public int GetTrackCount()
    {
        return this.tracksChunks.GetTrackCount();
    }

    public int GetDivision()
    {
        return this.pulsePerQuarterNote;
    }

    private void matchNoteOnToOff(NoteEvent off, List<ActiveNote> notesOn)
    {
        // The earliest open note with the same channel and number is closed. Returning right after
        // Remove keeps the loop from stepping the modified list.
        foreach (ActiveNote on in notesOn)
        {
            if (on.getChannel() == off.getChannel() && on.getNoteNumber() == off.getNoteNumber())
            {
                on.matchOff(off);
                notesOn.Remove(on);
                return;
            }
        }

        // An unmatched off is silently ignored outside strict mode.
        if (strict)
        {
            throw new FormatException(string.Format(StringTable.GetString(1491397730), off));
        }
    }

    private static uint Convert32(uint value)
    {
        // Reverses byte order: bytes 00 00 00 06 read little-endian give 0x06000000, which becomes
        // 6.
        return ((value & 0xff000000) >> 24) | ((value & 0xff0000) >> 8) | ((value & 0xff00) << 8) | ((value & 0xff) << 24);
    }

    private static ushort Convert16(ushort value)
    {
        // Bytes 01 E0 read as 0xE001 and become 0x01E0, i.e. 480.
        return (ushort)(((value & 0xff00) >> 8) | ((value & 0xff) << 8));
    }

    public override string ToString()
    {
        StringBuilder re = new StringBuilder();
        re.AppendFormat(StringTable.GetString(1491398031), this.format, this.GetTrackCount(), this.pulsePerQuarterNote);

        for (int c = 0; c < this.GetTrackCount(); ++c)
        {
            foreach (MidiEvent e in this.tracksChunks.FindTrack(c))
            {
                re.AppendFormat(StringTable.GetString(1491398094), e);
            }
        }

        return re.ToString();
    }
}
