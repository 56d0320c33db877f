namespace CncMachine.Display.Input
{
    /// <summary>
    /// The keys the input layer tracks. KeyboardState keeps one slot per value, so the values run
    /// from zero without gaps; F1..F24, Keypad0..Keypad9, A..Z and Number0..Number9 are contiguous.
    /// </summary>
    public enum Key
    {
        Unknown = 0,
        ShiftLeft,
        ShiftRight,
        ControlLeft,
        ControlRight,
        AltLeft,
        AltRight,
        WinLeft,
        WinRight,
        Menu,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        F13, F14, F15, F16, F17, F18, F19, F20, F21, F22, F23, F24,
        Up,
        Down,
        Left,
        Right,
        Enter,
        Escape,
        Space,
        Tab,
        BackSpace,
        Insert,
        Delete,
        PageUp,
        PageDown,
        Home,
        End,
        CapsLock,
        ScrollLock,
        PrintScreen,
        Pause,
        NumLock,
        Clear,
        Sleep,
        Keypad0, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadDivide,
        KeypadMultiply,
        KeypadSubtract,
        KeypadAdd,
        KeypadDecimal,
        KeypadEnter,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Number0, Number1, Number2, Number3, Number4, Number5, Number6, Number7, Number8, Number9,
        Tilde,
        Minus,
        Plus,
        BracketLeft,
        BracketRight,
        Semicolon,
        Quote,
        Comma,
        Period,
        Slash,
        BackSlash
    }

    /// <summary>
    /// Win32 virtual-key codes (the VK_ values of wParam and of RAWKEYBOARD.VKey). The mixed-case
    /// names are the names the message window uses for the same codes.
    /// </summary>
    public enum KeyCode
    {
        BACK = 0x08,
        TAB = 0x09,
        CLEAR = 0x0C,
        RETURN = 0x0D,
        SHIFT = 0x10,
        CONTROL = 0x11,
        MENU = 0x12,
        PAUSE = 0x13,
        CAPITAL = 0x14,
        VK_ESCAPE = 0x1B,
        SPACE = 0x20,
        PRIOR = 0x21,
        NEXT = 0x22,
        END = 0x23,
        HOME = 0x24,
        LEFT = 0x25,
        UP = 0x26,
        RIGHT = 0x27,
        DOWN = 0x28,
        PRINT = 0x2A,
        SNAPSHOT = 0x2C,
        INSERT = 0x2D,
        DELETE = 0x2E,
        _0 = 0x30,
        A = 0x41,
        LWIN = 0x5B,
        RWIN = 0x5C,
        APPS = 0x5D,
        SLEEP = 0x5F,
        NUMPAD0 = 0x60,
        MULTIPLY = 0x6A,
        ADD = 0x6B,
        SUBTRACT = 0x6D,
        DECIMAL = 0x6E,
        DIVIDE = 0x6F,
        VK_F1 = 0x70,
        NUMLOCK = 0x90,
        SCROLL = 0x91,
        LSHIFT = 0xA0,
        RSHIFT = 0xA1,
        LCONTROL = 0xA2,
        RCONTROL = 0xA3,
        LMENU = 0xA4,
        RMENU = 0xA5,
        OEM_1 = 0xBA,
        OEM_PLUS = 0xBB,
        OEM_COMMA = 0xBC,
        OEM_MINUS = 0xBD,
        OEM_PERIOD = 0xBE,
        OEM_2 = 0xBF,
        OEM_3 = 0xC0,
        OEM_4 = 0xDB,
        OEM_5 = 0xDC,
        OEM_6 = 0xDD,
        OEM_7 = 0xDE,
        Return = RETURN,
        ShiftKey = SHIFT,
        ControlKey = CONTROL,
        Menu = MENU,
        RShiftKey = RSHIFT
    }

    /// <summary>
    /// The MapVirtualKey translation: None turns a virtual-key code into a scan code.
    /// </summary>
    public enum KeyFlags
    {
        None = 0
    }

    public enum MouseButton
    {
        Left,
        Middle,
        Right,
        Button1,
        Button2
    }

    /// <summary>
    /// The kind of an input device: a keyboard, or a pointer that reports absolute positions.
    /// </summary>
    public enum InputIndex
    {
        Keyboard,
        Absolute
    }

    /// <summary>
    /// The base of the keyboard and mouse state objects.
    /// </summary>
    internal abstract class InputDeviceBase
    {
    }

    /// <summary>
    /// A mouse button going down or up, at the pointer position.
    /// </summary>
    internal sealed class MouseButtonEventArgs : InputEventArgs
    {
        private MouseButton button;
        private bool pressed;

        public MouseButton GetButton()
        {
            return button;
        }

        internal void SetButton(MouseButton value)
        {
            button = value;
        }

        public bool IsPressed()
        {
            return pressed;
        }

        internal void SetPressed(bool value)
        {
            pressed = value;
        }
    }
}
