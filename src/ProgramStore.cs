/// <summary>
/// The settings dialog's store object, created with the dialog's other helpers; the dialog keeps
/// it but reads nothing from it.
/// </summary>
internal sealed class ProgramStore
{
}
