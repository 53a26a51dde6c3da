using System.Collections.Generic;
using UnityEngine;

// One of the four players. It joins GameController on its own, walks to its place (or its serve spot
// behind the baseline) while a serve is awaited, serves through the Animator, and in a rally the
// player in action runs to where the ball comes down and hits it back if it gets there in time.
public class PlayerController : MonoBehaviour
{
    public static PlayerController inAction;
    public static PlayerController lastPlayerHitingBall;

    public Animator anim;
    public AudioSource serveSound;
    public Team myTeam;
    public bool netPlayer;
    public PlayerController teamMate;
    public int sideAlternator = 1;
    public float speed = 5;
    public bool OnControl;
    public bool IsMoving;
    public bool ready;

    private PlayerActions actualState;
    private bool jumpServe;
    private bool canAttack;
    private bool canBlock;

    public Team OponentTeam => myTeam == Team.TeamA ? Team.TeamB : Team.TeamA;

    // The Animator plays the clip of the action; a serve starts without a hitter.
    public PlayerActions ActualState
    {
        get => actualState;
        set
        {
            actualState = value;
            anim.SetInteger("Action", (int)value);
            if (value == PlayerActions.Serve)
                lastPlayerHitingBall = null;
        }
    }

    // Slot 0 is the net player, 1 the back player.
    private List<PlayerController> MyTeamPlayers => myTeam == Team.TeamA ? GameController.Instance.PlayersTeamA : GameController.Instance.PlayersTeamB;

    // Joins in Start: every Awake, GameController's included, has run by then.
    void Start()
    {
        GameController.Instance.players.Add(this);
        MyTeamPlayers[netPlayer ? 0 : 1] = this;
        teamMate = MyTeamPlayers[netPlayer ? 1 : 0];
        if (teamMate) teamMate.teamMate = this;
        if (GameController.Instance.startPlayer == this)
        {
            inAction = this;
            GameController.Instance.inActionTeam = myTeam;
        }
    }

    void Update()
    {
        GameController gc = GameController.Instance;
        BallController ball = BallController.instance;
        ready = false;

        if (gc.gameState == GameState.WaitServe)
        {
            Vector3 spot = gc.teamRefPositions[(int)myTeam][(netPlayer ? 0 : 2) + (sideAlternator > 0 ? 0 : 1)];
            if (this == inAction)
                spot.z = Mathf.Sign(spot.z) * 10;
            ready = !MoveTo(spot);
        }
        else if (gc.gameState == GameState.Playing && lastPlayerHitingBall && lastPlayerHitingBall.myTeam != myTeam)
        {
            Vector3 ballPos = ball.transform.position;
            if (canBlock && netPlayer && Mathf.Abs(ballPos.z) < 0.5f && Mathf.Abs(ballPos.x - transform.position.x) < 1)
            {
                HitBall(new Vector3(Mathf.Clamp(ballPos.x, -4, 4), 0, -Mathf.Sign(transform.position.z) * 3), 0.5f, 1);
            }
            else if (this == inAction && BallController.InCourt(ball.targetPosition))
            {
                if (!MoveTo(ball.targetPosition) && ballPos.y < 1 && ballPos.z * transform.position.z > 0 && !ball.BallOnTheGround())
                    Strike();
            }
        }
    }

    // Returns true while still on the way.
    bool MoveTo(Vector3 spot)
    {
        transform.position = Vector3.MoveTowards(transform.position, spot, speed * Time.deltaTime);
        IsMoving = transform.position != spot;
        ActualState = IsMoving ? PlayerActions.Move : PlayerActions.Idle;
        return IsMoving;
    }

    // To a point on the other side, which may be out; an attack or a jump serve flies flatter and quicker.
    void Strike()
    {
        bool attack = canAttack || jumpServe;
        jumpServe = false;
        Vector3 target = new Vector3(UnityEngine.Random.Range(-4.5f, 4.5f), 0, (myTeam == Team.TeamA ? 1 : -1) * UnityEngine.Random.Range(3f, 8.5f));
        HitBall(target, attack ? 1 : 3, attack ? 1 : 2);
    }

    void HitBall(Vector3 target, float height, float time)
    {
        BallController ball = BallController.instance;
        ball.trajectoryHeight = height;
        ball.TrajectoryTime = time;
        ball.TargetPosition = target;
        ActualState = PlayerActions.Hit;
        lastPlayerHitingBall = this;
        // With no one in action, SwitchInActionTeam takes the other team's player nearest the target.
        inAction = null;
        GameController.Instance.SwitchInActionTeam();
    }

    // Receivers of the animation events (PlaverAnimationEvents).
    void NowCanJumpToServe()
    {
        jumpServe = true;
    }

    void NowCanServe()
    {
        Strike();
    }

    void ServeAFX()
    {
        serveSound.Play();
    }

    void EnableBallBloking(bool on)
    {
        canBlock = on;
    }

    void CanAttackNow(bool on)
    {
        canAttack = on;
    }
}
