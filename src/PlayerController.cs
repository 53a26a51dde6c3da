using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public static PlayerController inAction;
    public static PlayerController lastPlayerHitingBall;
    public Animator anim;
    public Team myTeam;
    public Team OponentTeam;
    public bool netPlayer;
    public PlayerController teamMate;
    public int sideAlternator = 1;
    public bool OnControl;
    public PlayerActions ActualState;
    public bool IsMoving;
    public bool ready;
}
