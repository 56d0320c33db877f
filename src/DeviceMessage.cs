/// <summary>
/// What the controller connection reports to the main window: the board was attached, is ready,
/// or was detached, with a line of text for the log.
/// </summary>
public enum MessageKind
{
	Attached,
	Ready,
	Detached
}

public sealed class DeviceMessage
{
	public MessageKind Kind;

	public string Text;

	public DeviceMessage(MessageKind kind, string text)
	{
		this.Kind = kind;
		this.Text = text;
	}
}
