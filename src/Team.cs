/// <summary>
/// Also an index: (int)myTeam picks the team's row of teamRefPositions.
/// </summary>
public enum Team { TeamA, TeamB }
