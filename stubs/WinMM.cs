// Stand-in for winmm's joystick count (joyGetNumDevs), which cannot run here: no joystick is
// attached, so the joystick list asks no joystick for its capabilities or position.
internal static class WinMM
{
    public static int joyGetNumDevs()
    {
        return 0;
    }
}
