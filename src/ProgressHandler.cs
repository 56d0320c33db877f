/*
 * Event callback taking a sender and a System.ComponentModel RefreshEventArgs.
 */
using System.ComponentModel;

internal delegate void ProgressHandler(object sender, RefreshEventArgs e);
