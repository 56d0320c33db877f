/*
 * Checks both arguments for null and then builds a MessagePump for the context and control; when
 * PlatformInfo.IsWindowsNT is false, it throws PlatformNotSupportedException instead.
 */
using System;
using System.Windows.Forms;

internal sealed class SkinBinderFactory
{
    public IEditorFactory CreateSkinBinding(DrawContext context, Control control)
    {
        if (context == null) throw new ArgumentNullException(StringTable.Get(1491416355));
        if (control == null) throw new ArgumentNullException(StringTable.Get(1491410908));
        if (PlatformInfo.IsWindowsNT())
        {
            return new MessagePump(context, control);
        }
        else
        {
            throw new PlatformNotSupportedException();
        }
    }
}
