/// <summary>
/// What a mouse drag in the 3D view does.
/// </summary>
internal enum MouseMode
{
    None,
    Pan,
    Rotate
}

/// <summary>
/// Handles a toolpath move picked in the 3D view; index is the move's index in the plan.
/// </summary>
internal delegate void SelectionHandler(int index);
