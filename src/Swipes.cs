/// <summary>
/// Direction of a finished swipe; None on every frame without one.
/// </summary>
public enum Swipes { None, Up, Down, Left, Right }
