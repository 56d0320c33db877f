/// <summary>
/// Type bytes of Standard MIDI File meta events, which follow a MidiStatus.MetaEvent (0xff) status
/// byte. EndTrack is 0x2f.
/// </summary>
public enum MetaEventType : byte
{
    Marker = 6,
    SetTempo = 0x51,
    SequencerSpecific = 0x7f,
    TextEvent = 1,
    KeySignature = 0x59,
    DeviceName = 9,
    MidiPort = 0x21,
    Copyright = 2,
    Lyric = 5,
    CuePoint = 7,
    EndTrack = 0x2f,
    ProgramName = 8,
    TrackSequenceNumber = 0,
    SmpteOffset = 0x54,
    TimeSignature = 0x58,
    MidiChannel = 0x20,
    TrackInstrumentName = 4,
    SequenceTrackName = 3
}
