/// <summary>
/// Cast to int for the Animator's Action parameter, so their order matters.
/// </summary>
public enum PlayerActions { Idle, Move, Serve, Hit }
