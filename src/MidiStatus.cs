/// <summary>
/// MIDI status bytes. For channel messages from 0x80 to 0xe0, the low nibble holds the channel, so
/// NoteOn with channel nibble 2 is 0x92.
/// </summary>
public enum MidiStatus : byte
{
    ControlChange = 0xb0,
    MetaEvent = 0xff,
    PitchWheelChange = 0xe0,
    Eox = 0xf7,
    KeyAfterTouch = 160,
    StopSequence = 0xfc,
    PatchChange = 0xc0,
    ChannelAfterTouch = 0xd0,
    StartSequence = 250,
    AutoSensing = 0xfe,
    NoteOn = 0x90,
    TimingClock = 0xf8,
    ContinueSequence = 0xfb,
    Sysex = 240,
    NoteOff = 0x80
}
