/*
 * Maps Windows virtual-key codes to the display layer's Key values, filled once by the
 * constructor. Table returns the instance held by InputMessageWindow. Runs such as F1 to F24,
 * digits, letters and keypad digits are added by offset, which relies on both enums numbering
 * those keys consecutively.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CncMachine.Display.Input;

internal sealed class KeyCodeMap : Dictionary<KeyCode, Key> 
{
	/// <summary>
	/// Returns the shared map from InputMessageWindow and does not build a new one.
	/// </summary>
	internal static KeyCodeMap Table { get { return InputMessageWindow.keyMap; } }

	internal KeyCodeMap()
	{
		try
		{
            this.Add(KeyCode.VK_ESCAPE, Key.Escape); 
            // Adds 24 entries, from F1 to F24.
            for (int x = 0; x < 24; ++x)
                Add(KeyCode.VK_F1 + x, Key.F1 + x);
            for (int x = 0; x <= 9; ++x)
                Add(KeyCode._0 + x, Key.Number0 + x);
            // Adds 26 entries, from A to Z, paired by offset.
            for (int x = 0; x < 26; ++x)
                Add(KeyCode.A + x, Key.A + x); 
            Add(KeyCode.TAB, Key.Tab);
            Add(KeyCode.CAPITAL, Key.CapsLock);             
            Add(KeyCode.LCONTROL, Key.ControlLeft);
            Add(KeyCode.LSHIFT, Key.ShiftLeft);
            Add(KeyCode.LWIN, Key.WinLeft);
            Add(KeyCode.LMENU, Key.AltLeft);
            Add(KeyCode.SPACE, Key.Space);
            Add(KeyCode.RMENU, Key.AltRight);
            Add(KeyCode.RWIN, Key.WinRight);
            Add(KeyCode.APPS, Key.Menu);
            Add(KeyCode.RCONTROL, Key.ControlRight);
            Add(KeyCode.RSHIFT, Key.ShiftRight);
            Add(KeyCode.RETURN, Key.Enter);
            Add(KeyCode.BACK, Key.BackSpace);
            Add(KeyCode.OEM_1, Key.Semicolon);
            Add(KeyCode.OEM_2, Key.Slash);
            Add(KeyCode.OEM_3, Key.Tilde);
            Add(KeyCode.OEM_4, Key.BracketLeft);
            Add(KeyCode.OEM_5, Key.BackSlash);
            Add(KeyCode.OEM_6, Key.BracketRight);
            Add(KeyCode.OEM_7, Key.Quote);
            Add(KeyCode.OEM_PLUS, Key.Plus);
            Add(KeyCode.OEM_COMMA, Key.Comma);
            Add(KeyCode.OEM_MINUS, Key.Minus);
            Add(KeyCode.OEM_PERIOD, Key.Period);
            Add(KeyCode.HOME, Key.Home);
            Add(KeyCode.END, Key.End);
            Add(KeyCode.DELETE, Key.Delete);
            Add(KeyCode.PRIOR, Key.PageUp);
            Add(KeyCode.NEXT, Key.PageDown);
            // PRINT and SNAPSHOT both map to PrintScreen. Values may repeat, but keys must be
            // unique.
            Add(KeyCode.PRINT, Key.PrintScreen);
            Add(KeyCode.PAUSE, Key.Pause);
            Add(KeyCode.NUMLOCK, Key.NumLock);
            Add(KeyCode.SCROLL, Key.ScrollLock);
            Add(KeyCode.SNAPSHOT, Key.PrintScreen);
            Add(KeyCode.CLEAR, Key.Clear);
            Add(KeyCode.INSERT, Key.Insert);
            Add(KeyCode.SLEEP, Key.Sleep);
            for (int x = 0; x <= 9; ++x)
                Add(KeyCode.NUMPAD0 + x, Key.Keypad0 + x);
            Add(KeyCode.DECIMAL, Key.KeypadDecimal);
            Add(KeyCode.ADD, Key.KeypadAdd);
            Add(KeyCode.SUBTRACT, Key.KeypadSubtract); 
            Add(KeyCode.DIVIDE, Key.KeypadDivide);
            Add(KeyCode.MULTIPLY, Key.KeypadMultiply);
            Add(KeyCode.UP, Key.Up);
            Add(KeyCode.DOWN, Key.Down);
            Add(KeyCode.LEFT, Key.Left);
            Add(KeyCode.RIGHT, Key.Right);
		}
		catch (ArgumentException e)
		{
            // Add throws ArgumentException on a duplicate key. The map then keeps the entries
            // added before that key, lacks all later ones, and the error is only shown in a
            // message box.
            MessageBox.Show(String.Format("CNCKeyboard.KeyCodeStorage create err. {0}", e.ToString()));
		}
	}
}
