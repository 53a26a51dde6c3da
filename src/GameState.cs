/// <summary>
/// Match phases: players take their spots in WaitServe and chase the ball in Playing.
/// </summary>
public enum GameState { WaitServe, Playing, PointAnoted, AfterPointBreak, SetOver, GameOver }
