using System;

/// <summary>
/// 带tick时间的音符
/// </summary>
sealed class PitchedNote
{
    /// <summary>
    /// 音符的tick时间
    /// </summary>
    public long tick;
    /// <summary>
    /// 是否为按下的音符
    /// </summary>
    public bool isOn;
    /// <summary>
    /// 音符编号
    /// </summary>
    public int noteNumber;

    public PitchedNote(long t, bool isOn, int noteNumber)
    {
        this.tick = t;
        this.isOn = isOn;

        this.noteNumber = noteNumber;
    }

    /// <summary>
    /// Equal temperament with note 69 at 440 Hz. Note 81 gives 880 Hz and note 60 about 261.63 Hz.
    /// </summary>
    public double GetFrequency()
    {
        return 440 * Math.Pow(2, (noteNumber - 69) / (double)12);
    }
}
