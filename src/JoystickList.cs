/*
 * Enumerates Windows multimedia joysticks at construction and keeps one input slot for each device
 * that reports its capabilities, together with axis ranges and hat flags. RefreshState polls each
 * slot. It scales raw axis readings through AxisBank.Normalize into -1..1 and turns a
 * point-of-view hat into two extra axes placed after the real ones. The capability pass and the
 * polling pass must walk axes in the same X, Y, Z, R, U, V order, because they share slot axis
 * indices.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;

internal sealed partial class JoystickList : IInputHandler
{
    /// <summary>
    /// Read-only wrapper over availableJoysticks, created once. It shows the list's current
    /// contents, and callers cannot add devices through it.
    /// </summary>
    private IList<InputSlotBase> readOnlyJoysticks;
    private bool m_disposed;
    private List<InputSlotBase> availableJoysticks = new List<InputSlotBase>();

    public JoystickList()
    {
        readOnlyJoysticks = availableJoysticks.AsReadOnly();
        int i = 0;
        // Device ids run from 0 up to the driver's count. Ids whose capability query fails are
        // skipped, so a slot's position in the list may differ from its id.
        while (i < JoyNative.joyGetNumDevs())
        {
            InputSlot<AxisBank> jCaps = getJoyCaps_Win(i++);
            if (jCaps != null)
            {
                availableJoysticks.Add(jCaps);
            }
        }
    }
    private InputSlot<AxisBank> getJoyCaps_Win(int joystickId)
    {
        InputSlot<AxisBank> jCaps = null;
        JoyCaps jcaps;
        // A failed query returns null, which the constructor treats as no device.
        MmResult rt = JoyNative.joyGetDevCaps(joystickId, out jcaps, JoyCaps.StructSize);
        if (rt != MmResult.JOYERR_NOERROR)
        {
            return null;
        }

        int axisCount = jcaps.AxisCount;
        if ((jcaps.Capabilities & CapsFlags.JOYCAPS_HASPOV) != 0)
        {
            // A hat adds two synthetic axes, horizontal then vertical, after the real axes.
            axisCount += 2; 
        }
        jCaps = new InputSlot<AxisBank>(joystickId, axisCount, jcaps.ButtonCount); 
        jCaps.Data = new AxisBank(axisCount);

        int idx = 0; 
        // Ranges are stored in X, Y, Z, R, U, V order up to the reported axis count, matching the
        // reading order in RefreshState.
        if (idx < jcaps.AxisCount)
        {
            jCaps.Data.MinValues[idx] = jcaps.MinX;
            jCaps.Data.MaxValues[idx] = jcaps.MaxX;
            idx++; 
        }
        if (idx < jcaps.AxisCount)
        {
            // Min and max are swapped for Y, Z and V, so Normalize inverts these axes. With a
            // 0..65535 range, raw 0 gives 2*(0-65535)/(0-65535)-1 = +1.
            jCaps.Data.MinValues[idx] = jcaps.MaxY; 
            jCaps.Data.MaxValues[idx] = jcaps.MinY;
            idx++;
        }
        if (idx < jcaps.AxisCount)
        {
            jCaps.Data.MinValues[idx] = jcaps.MaxZ;
            jCaps.Data.MaxValues[idx] = jcaps.MinZ;
            idx++; 
        }
        if (idx < jcaps.AxisCount)
        {
            jCaps.Data.MinValues[idx] = jcaps.MinR;
            jCaps.Data.MaxValues[idx] = jcaps.MaxR;
            idx++; 
        }
        if (idx < jcaps.AxisCount)
        {
            jCaps.Data.MinValues[idx] = jcaps.MinU;
            jCaps.Data.MaxValues[idx] = jcaps.MaxU;
            idx++; 
        }
        if (idx < jcaps.AxisCount)
        {
            jCaps.Data.MinValues[idx] = jcaps.MaxV;
            jCaps.Data.MaxValues[idx] = jcaps.MinV;
            idx++;
        }
        if ((jcaps.Capabilities & CapsFlags.JOYCAPS_HASPOV) != 0)
        {
            // HasPov tells RefreshState that the last two axes are the hat.
            jCaps.Data.Flags = AxisFlags.HasPov;
            if ((jcaps.Capabilities & CapsFlags.JOYCAPS_POV4DIR) != 0)
            {
                jCaps.Data.Flags |= AxisFlags.Pov4Dir;
            }
            if ((jcaps.Capabilities & CapsFlags.JOYCAPS_POVCTS) != 0)
            {
                jCaps.Data.Flags |= AxisFlags.PovContinuous;
            }
        }

        // The name text comes from the string table and is filled with the id, the axis count and
        // the button count.
        jCaps.SetName(string.Format(StringTable.GetString(1491417528), joystickId, jCaps.GetAxes().Count(), jCaps.GetButtons().Count())); 
        return jCaps;

    }

    public int DeviceCount()
    {
        return availableJoysticks.Count; 
    }

    public IList<InputSlotBase> GetDevices()
    {
        return readOnlyJoysticks;
    }

    /// <summary>
    /// Reads every device once and refreshes axes and buttons. A device whose joyGetPosEx call
    /// fails, e.g. unplugged, reads centred with no button down, so a running jog stops.
    /// </summary>
    public void RefreshState()
    {
        foreach (InputSlot<AxisBank> jCaps in availableJoysticks)
        {
            JoyInfo joystickStatus = new JoyInfo();
            // joyGetPosEx needs Size set to the structure size. JOY_RETURNALL asks it to fill
            // every field read below.
            joystickStatus.Size = JoyInfo.StructSize;
            joystickStatus.Flags = JoyFlags.JOY_RETURNALL;
            if (JoyNative.joyGetPosEx(jCaps.GetId(), ref joystickStatus) != (uint)MmResult.JOYERR_NOERROR)
            {
                for (int a = 0; a < jCaps.GetAxes().Count(); ++a)
                    jCaps.SetAxis((AxisId)a, 0f);
                for (int b = 0; b < jCaps.GetButtons().Count(); ++b)
                    jCaps.SetButton((ButtonId)b, false);
                continue;
            }
            // The hat axes are removed from the count, so only the real axes are read from X to V.
            int axisCount = jCaps.GetAxes().Count();
            if ((jCaps.Data.Flags & AxisFlags.HasPov) != 0)
            {
                axisCount -= 2;
            }
            int index = 0; 
            if (index < axisCount)
            {
                jCaps.SetAxis((AxisId)index, jCaps.Data.Normalize(joystickStatus.X, index));
                ++index;
            }
            if (index < axisCount)
            {
                jCaps.SetAxis((AxisId)index, jCaps.Data.Normalize(joystickStatus.Y, index));
                ++index; 
            }
            if (index < axisCount)
            {
                jCaps.SetAxis((AxisId)index, jCaps.Data.Normalize(joystickStatus.Z, index));
                ++index; 
            }
            if (index < axisCount)
            {
                jCaps.SetAxis((AxisId)index, jCaps.Data.Normalize(joystickStatus.R, index));
                ++index;
            }
            if (index < axisCount)
            {
                jCaps.SetAxis((AxisId)index, jCaps.Data.Normalize(joystickStatus.U, index));
                ++index; 
            }
            if (index < axisCount)
            {
                jCaps.SetAxis((AxisId)index, jCaps.Data.Normalize(joystickStatus.V, index));
                ++index;
            }
            if ((jCaps.Data.Flags & AxisFlags.HasPov) != 0)
            {
                float povX = 0;
                float povY = 0;
                // Pov is in hundredths of a degree clockwise from forward. 65535, or -1 after the
                // ushort cast, means centred and leaves both axes at 0. Example: 4500 sets povY=1
                // and povX=1, 9000 sets only povX=1, and 27000 sets only povX=-1.
                if ((ushort)joystickStatus.Pov != 65535)
                {
                    if (joystickStatus.Pov > 27000 || joystickStatus.Pov < 9000)
                        povY = 1;
                    if (joystickStatus.Pov > 0 && joystickStatus.Pov < 18000)
                        povX = 1;
                    if (joystickStatus.Pov > 9000 && joystickStatus.Pov < 27000)
                        povY = -1;
                    if (joystickStatus.Pov > 18000)
                        povX = -1;
                }
                jCaps.SetAxis((AxisId)index++, povX);
                jCaps.SetAxis((AxisId)index++, povY);
            }
            for (int i = 0; i < jCaps.GetButtons().Count(); ++i)
            {
                // Bit i of the Buttons mask gives the state of button i.
                bool state = 0 != (joystickStatus.Buttons & (1 << i));
                jCaps.SetButton((ButtonId)i, state);
            }
        }

    }
    /// <summary>
    /// Sets the disposed flag the first time only, so later calls change nothing. It also asks the
    /// runtime not to finalize this object.
    /// </summary>
    public void ReleaseResources()
    {
        this.freeJoystickWindowsMM(true);
        GC.SuppressFinalize(this);
    }
    private void freeJoystickWindowsMM(bool disposing)
    {
        if (!m_disposed)
        {
            m_disposed = true;
        }
    }

    /// <summary>
    /// Managed layout of the Windows JOYCAPS structure. Field order and the fixed string sizes
    /// determine its marshalled size, so the fields must keep this order.
    /// </summary>
    private struct JoyCaps
    {
        public ushort MachineId;
        public ushort ProductId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ProductName;
        public int MinX;
        public int MaxX;
        public int MinY;
        public int MaxY;
        public int MinZ;
        public int MaxZ;
        public int ButtonCount;
        public int PeriodMin;
        public int PeriodMax;
        public int MinR;
        public int MaxR;
        public int MinU;
        public int MaxU;
        public int MinV;
        public int MaxV;
        public CapsFlags Capabilities;
        public int MaxAxes;
        public int AxisCount;
        public int MaxButtons;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string RegistryKey;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string OemVxdName;
        public static readonly int StructSize;
        static JoyCaps()
        {
            // Computed once from the marshalled layout and passed to joyGetDevCaps as the expected
            // structure size.
            StructSize = Marshal.SizeOf(default(JoyCaps));
        }
    }

    /// <summary>
    /// Mirrors the Windows JOYINFOEX structure. The two reserved fields keep its marshalled size
    /// correct.
    /// </summary>
    private struct JoyInfo
    {
        public int Size;
        [MarshalAs(UnmanagedType.I4)]
        public JoyFlags Flags;
        public int X;
        public int Y;
        public int Z;
        public int R;
        public int U;
        public int V;
        public uint Buttons;
        public uint ButtonNumber;
        public int Pov;
        private uint reserved1;
        private uint reserved2;
        public static readonly int StructSize;
        static JoyInfo()
        {
            StructSize = Marshal.SizeOf(default(JoyInfo));
        }
    }

    private struct AxisBank
    {
        public readonly float[] MinValues;
        public readonly float[] MaxValues;
        public AxisFlags Flags;
        public AxisBank(int count)
        {
            MinValues = new float[count];
            MaxValues = new float[count];
            Flags = 0;
        }
        /// <summary>
        /// Maps value linearly from [min,max] to [-1,1], clamps the ends, and snaps results within
        /// 0.001 of zero to 0. Example: range 0..65535 with raw 32767 gives about -0.000015, which
        /// is returned as 0. If min equals max, the division gives an infinity, which is clamped,
        /// or NaN when value equals them, which is returned unchanged.
        /// </summary>
        public float Normalize(float value, int index)
        {
            float result = 2f * (value - MinValues[index]) / (MaxValues[index] - MinValues[index]) - 1f;
            if (result > 1f)
            {
                return 1f;
            }
            if (result < -1f)
            {
                return -1f;
            }
            if (result < 0.001f && result > -0.001f)
            {
                return 0f;
            }
            return result;
        }
    }

    /// <summary>
    /// Platform-invoke entry points into Winmm.dll. SuppressUnmanagedCodeSecurity skips the
    /// runtime's security stack walk on each call. joyGetNumDevs forwards to WinMM.
    /// </summary>
    private static class JoyNative
    {
        [DllImport("Winmm.dll", EntryPoint = "joyGetDevCaps")]
        [System.Security.SuppressUnmanagedCodeSecurity()]  
        public static extern MmResult joyGetDevCaps(int joyId, out JoyCaps jc, int sizeOfJC);

        [DllImport("Winmm.dll", EntryPoint = "joyGetPosEx")]
        [System.Security.SuppressUnmanagedCodeSecurity()]
        public static extern uint joyGetPosEx(int joyid, ref JoyInfo jinfo);

        public static int joyGetNumDevs() { return WinMM.joyGetNumDevs(); }
    }
}
