using System;
using System.Globalization;
using System.IO;

/// <summary>
/// One event of a MIDI track chunk: its delta time, the tick it falls on, its status and its data
/// bytes. Create reads the next event, keeping the previous event's status when the file uses
/// running status.
/// </summary>
public class MidiEvent {
    private long deltaTime;
    private long tick;
    private byte status;
    protected byte[] data;

    protected MidiEvent(long deltaTime, byte status, byte[] data) {
        this.deltaTime = deltaTime;
        this.status = status;
        this.data = data;
    }

    public long getDeltaTime() {
        return deltaTime;
    }

    public void atTick(long value) {
        tick = value;
    }

    /// <summary>The status with the channel masked off for channel messages.</summary>
    public MidiStatus getEventType() {
        return status < 0xf0 ? (MidiStatus)(status & 0xf0) : (MidiStatus)status;
    }

    public int getChannel() {
        return status < 0xf0 ? status & 0x0f : 0;
    }

    public override string ToString() {
        return string.Format(CultureInfo.InvariantCulture, "{0} {1} channel {2}", tick, getEventType(), getChannel());
    }

    /// <summary>
    /// Reads a delta time, a status (or reuses the previous one when the byte is a data byte) and
    /// the event's data: meta and sysex events carry a length, channel events one or two bytes.
    /// </summary>
    public static MidiEvent Create(BinaryReader reader, MidiEvent previous) {
        long deltaTime = ReadVariableLength(reader);
        byte status = reader.ReadByte();
        byte first = 0;
        bool running = status < 0x80;
        if (running) {
            if (previous == null) {
                throw new FormatException("Running status without a previous event");
            }
            first = status;
            status = previous.status;
        }
        if (status == 0xff) {
            byte type = reader.ReadByte();
            return new MetaEvent(deltaTime, (MetaEventType)type, reader.ReadBytes((int)ReadVariableLength(reader)));
        }
        if (status == 0xf0 || status == 0xf7) {
            return new MidiEvent(deltaTime, status, reader.ReadBytes((int)ReadVariableLength(reader)));
        }
        int count = (status & 0xf0) == 0xc0 || (status & 0xf0) == 0xd0 ? 1 : 2;
        byte[] data = new byte[count];
        data[0] = running ? first : reader.ReadByte();
        if (count > 1) {
            data[1] = reader.ReadByte();
        }
        if ((status & 0xf0) == 0x90) {
            return new ActiveNote(deltaTime, status, data);
        }
        if ((status & 0xf0) == 0x80) {
            return new NoteEvent(deltaTime, status, data);
        }
        return new MidiEvent(deltaTime, status, data);
    }

    /// <summary>A big-endian number of 7 bits a byte, the high bit set on all but the last.</summary>
    private static long ReadVariableLength(BinaryReader reader) {
        long value = 0;
        byte next;
        do {
            next = reader.ReadByte();
            value = (value << 7) | (long)(next & 0x7f);
        } while ((next & 0x80) != 0);
        return value;
    }
}

/// <summary>A note-on or note-off event.</summary>
public class NoteEvent : MidiEvent {
    public NoteEvent(long deltaTime, byte status, byte[] data) : base(deltaTime, status, data) { }

    public int getNoteNumber() {
        return data[0];
    }

    public int getVelocity() {
        return data[1];
    }
}

/// <summary>A note-on event, which is paired with the event that ends the note.</summary>
public sealed class ActiveNote : NoteEvent {
    private NoteEvent off;

    public ActiveNote(long deltaTime, byte status, byte[] data) : base(deltaTime, status, data) { }

    public void matchOff(NoteEvent value) {
        off = value;
    }
}

/// <summary>A meta event (status 0xFF) with its type and data.</summary>
public sealed class MetaEvent : MidiEvent {
    private MetaEventType metaType;

    public MetaEvent(long deltaTime, MetaEventType metaType, byte[] data) : base(deltaTime, 0xff, data) {
        this.metaType = metaType;
    }

    public MetaEventType getMetaType() {
        return metaType;
    }
}
