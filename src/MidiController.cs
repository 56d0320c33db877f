/// <summary>
/// Controller numbers carried inside ControlChange messages.
/// </summary>
public enum MidiController : byte
{
    AllNotesOff = 0x7b,
    Expression = 11,
    Sustain = 0x40,
    Pan = 10,
    ResetAllControllers = 0x79,
    Modulation = 1,
    MainVolume = 7
}
