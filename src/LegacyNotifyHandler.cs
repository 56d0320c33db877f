/*
 * Has the same sender-and-EventArgs shape as LegacyEventHandler and is also marked obsolete.
 */
using System;

[Obsolete]
internal delegate void LegacyNotifyHandler(object sender, EventArgs e);
