public enum PlayerActions { Idle, Serve }
