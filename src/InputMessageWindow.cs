/*
 * Hooks into an existing window's messages and turns mouse and keyboard messages into state held
 * in one MouseEntry and one KeyboardState. Joystick state changes only when FlushQueue is called.
 * The constructor subclasses the handle taken from a CurveAdapter and places the single keyboard
 * and mouse in the lists the properties expose, so callers read the same objects WndProc updates.
 * Messages WndProc consumes return early and skip base.WndProc. Destroy, focus loss, quit,
 * non-client moves and unmapped keys continue on to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CncMachine.Display.Input;

internal sealed class InputMessageWindow : NativeWindow, IKeyboardDevice, IMouseDevice, IInputDevice, IDisposable, IInputHandler
{
    #region Members

    /// <summary>
    /// 是否正在NCMOUSE事件内.
    /// </summary>
    private bool bInNCMouseEvent;

    /// <summary>
    /// 是否已释放.
    /// </summary>
    private bool disposed;

    /// <summary>
    /// 摇杆列表.
    /// </summary>
    private readonly JoystickList joysticks = new JoystickList();

    /// <summary>
    /// 键盘.
    /// </summary>
    private readonly KeyboardState keyboard = new KeyboardState();

    /// <summary>
    /// 鼠标.
    /// </summary>
    private readonly MouseEntry mouse = new MouseEntry();

    /// <summary>
    /// 键盘列表.
    /// </summary>
    private readonly IList<KeyboardState> keyboards = new List<KeyboardState>(1);

    /// <summary>
    /// 鼠标列表.
    /// </summary>
    private readonly IList<MouseEntry> mice = new List<MouseEntry>(1);

    #endregion

    /// <summary>
    /// 建构子.
    /// </summary>
    /// <param name="window">窗体.</param>
    public InputMessageWindow(CurveAdapter window)
    {
        // AssignHandle routes the window's messages through this object's WndProc until the handle
        // is released.
        this.AssignHandle(window.GetHandle());

        // 初始化键盘
        this.keyboard.SetName(StringTable.Get(1491417881));
        this.keyboard.SetMinor(12);
        this.keyboard.SetMajor(101);
        this.keyboard.SetRevision(3);

        // 初始化鼠标
        this.mouse.SetCaption(StringTable.Get(1491417913));
        this.mouse.SetWheelDelta(3);
        this.mouse.SetHorizontalWheelDelta(1);

        this.keyboards.Add(this.keyboard);
        this.mice.Add(this.mouse);
    }

    /// <summary>
    /// Shared by all instances. Keys found here are recorded by the default branch of the key
    /// switch; all other keys pass on to base.WndProc.
    /// </summary>
    internal static readonly KeyCodeMap keyMap = new KeyCodeMap();

    /// <summary>
    /// 右Shift键的扫描码.
    /// </summary>
    private static readonly uint rightShiftScanCode = NativeInput.MapVirtualKey(KeyCode.RShiftKey, KeyFlags.None);

    #region Overridden Functions

    /// <summary>
    /// 程序窗体讯息.
    /// </summary>
    /// <param name="m">传入讯息.</param>
    protected override unsafe void WndProc(ref Message m)
    {
        // Both message parameters are viewed as unsigned values so the masks below operate on
        // their raw bits.
        UIntPtr lParam = (UIntPtr) (void*) m.LParam;
        UIntPtr wParam = (UIntPtr) (void*) m.WParam;
        switch((Identifier) m.Msg)
        {
            case Identifier.DESTROY:
                // Detaches from the window without setting the disposed flag, so a later Dispose
                // still runs its body.
                this.ReleaseHandle();
                break;
            case Identifier.KILLFOCUS:
                // Key-up messages go to whichever window has focus, so keys held when focus leaves
                // would otherwise stay marked as pressed.
                this.keyboard.ReleaseAllKeys();
                break;
            case Identifier.QUIT:
                // Dispose releases the handle and marks the object disposed, so later Dispose
                // calls do nothing.
                this.Dispose();
                break;
            case Identifier.NCMOUSEMOVE:
                // Remembers that the pointer was over the non-client area, so the next client-area
                // move resets the cursor exactly once.
                this.bInNCMouseEvent = true;
                break;
            case Identifier.MOUSEMOVE:
                // X is the low word and Y the high word of lParam; for example, 0x00640032 gives
                // (50, 100). The high word is shifted as a signed int, so a high word of 0xFFFF
                // yields Y = -1.
                this.mouse.SetLocation(new Point((int) lParam.ToUInt32() & 0xffff, ((int) lParam.ToUInt32() & unchecked((int) 0xffff0000)) >> 16));
                if (this.bInNCMouseEvent)
                {
                    Cursor.Current = Cursors.Default;
                    this.bInNCMouseEvent = false;
                }
                // Returning here skips base.WndProc, so the message is not passed on to the
                // window's previous procedure.
                return;
            case Identifier.MOUSEWHEEL:
                // The shift pair keeps bits 16 to 31 of wParam as a signed wheel delta. Integer
                // division by 120 turns 120 into 1 and -240 into -2, while a partial delta of 60
                // adds nothing and is lost.
                this.mouse.SetWheelRounded(this.mouse.GetWheelRounded() + (int) ((long) m.WParam << 32 >> 48) / 120);
                return;
            case Identifier.LBUTTONDOWN:
                this.mouse.SetButtonState(MouseButton.Left, true);
                return;
            case Identifier.MBUTTONDOWN:
                this.mouse.SetButtonState(MouseButton.Middle, true);
                return;
            case Identifier.RBUTTONDOWN:
                this.mouse.SetButtonState(MouseButton.Right, true);
                return;
            case Identifier.XBUTTONDOWN:
                // Any high word other than 2 is reported as Button1.
                this.mouse.SetButtonState(((wParam.ToUInt32() & 0xffff0000) >> 16) != 2 ? MouseButton.Button1 : MouseButton.Button2, true);
                return;
            case Identifier.LBUTTONUP:
                this.mouse.SetButtonState(MouseButton.Left, false);
                return;
            case Identifier.MBUTTONUP:
                this.mouse.SetButtonState(MouseButton.Middle, false);
                return;
            case Identifier.RBUTTONUP:
                this.mouse.SetButtonState(MouseButton.Right, false);
                return;
            case Identifier.XBUTTONUP:
                // Uses the same high-word test as the press, so a release clears the same button
                // the press set.
                this.mouse.SetButtonState(((wParam.ToUInt32() & 0xffff0000) >> 16) != 2 ? MouseButton.Button1 : MouseButton.Button2, false);
                return;
            case Identifier.KEYDOWN:
            case Identifier.SYSKEYDOWN:
            case Identifier.KEYUP:
            case Identifier.SYSKEYUP:
                {
                    var isDown = (Identifier) m.Msg == Identifier.KEYDOWN || (Identifier) m.Msg == Identifier.SYSKEYDOWN;
                    // Bit 24 of lParam is the extended-key flag. It separates right Ctrl, right
                    // Alt and keypad Enter from their main-block counterparts.
                    var isExtended = (m.LParam.ToInt64() & 0x1000000) != 0;
                    // Only the low 16 bits of wParam form the key code.
                    var convert = (KeyCode) (short) (uint) wParam;

                    switch(convert)
                    {
                        case KeyCode.ShiftKey:
                            // Shift carries no extended flag to tell the sides apart, so the scan
                            // code in bits 16 to 23 is compared with the right Shift scan code. If
                            // that code mapped to 0, every Shift is reported as left.
                            if (rightShiftScanCode != 0 && (lParam.ToUInt32() >> 16 & 0xFF) == rightShiftScanCode)
                                this.keyboard.SetKeyState(Key.ShiftRight, isDown);
                            else this.keyboard.SetKeyState(Key.ShiftLeft, isDown);
                            return;
                        case KeyCode.ControlKey:
                            if (isExtended) this.keyboard.SetKeyState(Key.ControlRight, isDown);
                            else this.keyboard.SetKeyState(Key.ControlLeft, isDown);
                            return;
                        case KeyCode.Menu:
                            if (isExtended) this.keyboard.SetKeyState(Key.AltRight, isDown);
                            else this.keyboard.SetKeyState(Key.AltLeft, isDown);
                            return;
                        case KeyCode.Return:
                            if (isExtended) this.keyboard.SetKeyState(Key.KeypadEnter, isDown);
                            else this.keyboard.SetKeyState(Key.Enter, isDown);
                            return;
                        default:
                            // Keys missing from keyMap break out of the switch and reach
                            // base.WndProc without being recorded.
                            if (keyMap.ContainsKey(convert))
                            {
                                this.keyboard.SetKeyState(keyMap[convert], isDown);
                                return;
                            }
                            break;
                    }
                }
                break;
        }
        base.WndProc(ref m);
    }
    #endregion

    /// <summary>
    /// 更新摇杆状态.
    /// </summary>
    public void FlushQueue()
    {
        // Only joysticks are polled here; keyboard and mouse state already change as their
        // messages arrive.
        this.joysticks.RefreshState();
    }

    public void Flush() { FlushQueue(); }

    #region Properties

    /// <summary>
    /// 取得键盘列表.
    /// </summary>
    /// <returns>传回键盘列表.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public IList<KeyboardState> GetKeyboards()
    {
        return this.keyboards;
    }

    /// <summary>
    /// 取得鼠标列表.
    /// </summary>
    /// <returns>传回鼠标列表.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public IList<MouseEntry> GetMice()
    {
        return this.mice;
    }

    /// <summary>
    /// 取得摇杆设备.
    /// </summary>
    /// <returns>传回摇杆设备列表.</returns>
    [System.Runtime.CompilerServices.SpecialName]
    public IList<InputSlotBase> GetEvents()
    {
        return this.joysticks.GetDevices();
    }

    public IList<KeyboardState> Keyboards { get { return GetKeyboards(); } }
    public IList<MouseEntry> Mice { get { return GetMice(); } }
    public IList<InputSlotBase> Devices { get { return GetEvents(); } }
    #endregion

    #region Functions

    /// <summary>
    /// 释放此类别.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// 释放资源.
    /// </summary>
    /// <param name="_bDisposing">传入是否释放托管资源.</param>
    private void Dispose(bool _bDisposing)
    {
        // Repeat calls do nothing, and ReleaseHandle runs only on the disposing path.
        if (!this.disposed)
        {
            if (_bDisposing)
            {
                this.ReleaseHandle();
            }

            this.disposed = true;
        }
    }
    #endregion
}
