/*
 * Obsolete-marked callback taking a sender and EventArgs, like EventHandler.
 */
using System;

[Obsolete]
internal delegate void LegacyEventHandler(object sender, EventArgs e);
