/*
 * Holds a MIDI sequence's tracks as a list of event lists, plus the ticks-per-quarter value and a
 * settable current tick. AddEvent creates any missing tracks up to the target index before it
 * appends. In format 0 every event goes to track 0. Otherwise, channel events sent to track 0 go
 * to the track whose index equals their channel. MidiFile fills the collection through AddTrack
 * and FindTrack rather than AddEvent.
 */
using System.Collections.Generic;

/// <summary>
/// 一组音轨
/// </summary>
public sealed class EventTrackCollection : IEnumerable<IList<MidiEvent>>
{
    public EventTrackCollection(int ofFormat, int ppqn)
    {
        this.tracksChunks = new List<IList<MidiEvent>>();
        this.ofFormat = ofFormat;
        this.pulsePerQuarterNote = ppqn;
        this.currentTick = 0;
    }

    public int GetTrackCount()
    {
        return tracksChunks.Count;
    }

    public long GetCurrentTick()
    {
        return currentTick;
    }

    public void SetCurrentTick(long currentTick)
    {
        this.currentTick = currentTick;
    }

    public int GetTicksPerQuarter()
    {
        return this.pulsePerQuarterNote;
    }

    public IList<MidiEvent> GetTrack(int track)
    {
        return this.tracksChunks[track];
    }

    /// <summary>
    /// Same lookup as GetTrack; an index outside 0..Count-1 throws from the underlying list.
    /// </summary>
    public IList<MidiEvent> FindTrack(int track)
    {
        return this.tracksChunks[track];
    }

    public IList<MidiEvent> AddTrack()
    {
        return AddTrack(null);
    }

    public IList<MidiEvent> AddTrack(IList<MidiEvent> chunk)
    {
        // The given events are copied into a new list, so later changes to the caller's list do
        // not reach the track. The returned list is the stored one, so adding to it does change
        // the track.
        List<MidiEvent> aChunk = new List<MidiEvent>();
        if (chunk != null)
        {
            aChunk.AddRange(chunk);
        }
        tracksChunks.Add(aChunk);
        return aChunk;
    }

    public void RemoveTrack(int index)
    {
        this.tracksChunks.RemoveAt(index);
    }

    public void ClearTracks()
    {
        this.tracksChunks.Clear();
    }

    public void AddEvent(MidiEvent e, int track)
    {
        // 只有一个音轨
        if (ofFormat == 0)
        {
            AddEventToIndex(1);
            tracksChunks[0].Add(e);
            return;
        }

        // 多音轨，音轨0保存全局属性，其他音轨的channel指示
        if (track == 0)
        {
            MidiStatus et = e.getEventType();
            if (et == MidiStatus.NoteOff || et == MidiStatus.NoteOn ||
                et == MidiStatus.KeyAfterTouch || et == MidiStatus.ControlChange ||
                et == MidiStatus.PatchChange || et == MidiStatus.ChannelAfterTouch ||
                et == MidiStatus.PitchWheelChange)
            {
                // A NoteOn on channel 3 sent to track 0 pads the collection to 4 tracks and lands
                // in track 3. Channel 0 events stay in track 0.
                AddEventToIndex(e.getChannel() + 1);
                tracksChunks[e.getChannel()].Add(e);
                return;
            }
            AddEventToIndex(1);
            tracksChunks[0].Add(e);
            return;
        }

        AddEventToIndex(track + 1);
        tracksChunks[track].Add(e);
        return;
    }

    private void AddEventToIndex(int index)
    {
        // Appends empty lists until Count reaches index; does nothing when Count is already at
        // least index.
        for (int c = tracksChunks.Count; c < index; ++c)
        {
            tracksChunks.Add(new List<MidiEvent>());
        }
    }

    public IEnumerator<IList<MidiEvent>> GetEnumerator()
    {
        return tracksChunks.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return tracksChunks.GetEnumerator();
    }

    private int ofFormat;
    /// <summary>
    /// 1/4音符的脉冲数
    /// </summary>
    private int pulsePerQuarterNote;
    /// <summary>
    /// 当前tick
    /// </summary>
    private long currentTick;
    /// <summary>
    /// 音轨数组
    /// </summary>
    private List<IList<MidiEvent>> tracksChunks;
}
