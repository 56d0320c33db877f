/// <summary>
/// Callback receiving the sender and a ViewChangedEventArgs with the old and new views.
/// </summary>
public delegate void ViewChangedHandler(object sender, ViewChangedEventArgs e);
