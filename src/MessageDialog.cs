using System.Windows.Forms;

/// <summary>
/// The program's message box: the owner, text, caption, buttons and icon go to the system
/// message box. The last argument asks for the icon's sound, which the system box already plays.
/// </summary>
public static class MessageDialog
{
	public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool sound)
	{
		return MessageBox.Show(owner, text, caption, buttons, icon);
	}

	public static DialogResult Show(string text)
	{
		return MessageBox.Show(text);
	}

	public static DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool sound) { return Show(owner, text, caption, buttons, icon, sound); }


}
