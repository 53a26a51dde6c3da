/*
 * Runs a two-team volleyball match as a per-frame state machine in Update, which moves gameState
 * through WaitServe, Playing, PointAnoted, AfterPointBreak and GameOver. In WaitServe, play waits
 * until every player is still and ready, then a serve starts after a short timer for TeamB or on
 * an upward swipe for TeamA. Serve hands the ball to the serving player and enters Playing. In
 * Playing, a grounded ball or a ball out of court awards a point and may award a set; PointAnoted
 * checks for a match winner, and AfterPointBreak starts a new set if needed and calls Init to
 * choose the next server. The code shares state through the statics PlayerController.inAction and
 * PlayerController.lastPlayerHitingBall and through the Instance singleton that Awake assigns.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Volleyball;

public class GameController : MonoBehaviour
{


    public bool tutorialScene;

    /// <summary>
    /// Starting in WaitServe makes the first frames wait for the players before anything is served.
    /// </summary>
    public GameState gameState = GameState.WaitServe;

    public Team inActionTeam;

    /// <summary>
    /// Holds two mirrored sets of five positions, one set per team. TeamA's points lie at negative
    /// z and TeamB's at positive z.
    /// </summary>
    public List<Vector3[]> teamRefPositions = new List<Vector3[]>
    {
        new[] { new Vector3(-2f, 0, -2f), new Vector3(2f, 0, -2f), new Vector3(-2f, 0, -6f), new Vector3(2f, 0, -6f), new Vector3(0, 0, -4f) },
        new[] { new Vector3(2f, 0, 2f), new Vector3(-2f, 0, 2f), new Vector3(2f, 0, 6f), new Vector3(-2f, 0, 6f), new Vector3(0, 0, 4f) },
    };

    [UnityEngine.HideInInspector]
    public List<PlayerController> players = new List<PlayerController>();
    /// <summary>
    /// Holds two slots per team, both null at first. Init reads and changes index 0 and index 1 of
    /// both lists, so all four slots must be filled before the first AfterPointBreak frame.
    /// </summary>
    [UnityEngine.HideInInspector]
    private List<PlayerController> playersTeamA = new List<PlayerController> { null, null};
    [UnityEngine.HideInInspector]
    private List<PlayerController> playersTeamB = new List<PlayerController> { null, null };

    /// <summary>
    /// Holds the points in the current set, indexed by (int)Team. setScore counts sets won per
    /// team, and actualSet counts the sets already finished.
    /// </summary>
    [SerializeField]
    private int[] score = new int[2];
    private int[] setScore = new int[2];
    private int actualSet;
    public int setsToWin = 2;

    public UnityEngine.UI.Text[] scoreLabels;
    public UnityEngine.UI.Text[] scoreLabelsFinish;
    public UnityEngine.UI.Text setScoreLabel;

    private bool touchBegan = false;

    public PlayerController startPlayer;

    [HideInInspector]
    public bool canServe;

    public int[] Score { get => score; set => score = value; }
    public int ActualSet { get => actualSet; set => actualSet = value; }
    /// <summary>
    /// Awake overwrites this with the component in the scene.
    /// </summary>
    private static GameController instance = new GameController();
    public Team winnerTeam;
    public static GameController Instance { get => instance; set => instance = value; }
    public int[] SetScore { get => setScore; set => setScore = value; }
    public List<PlayerController> PlayersTeamA { get => playersTeamA; set => playersTeamA = value; }
    public List<PlayerController> PlayersTeamB { get => playersTeamB; set => playersTeamB = value; }

    /// <summary>
    /// Sets the delay, in seconds, before a TeamB serve. It counts down only on WaitServe frames
    /// where every serve check passes, and it resets to 0.25 after each serve.
    /// </summary>
    private float serveTimmer = 0.25f;
    /// <summary>
    /// Uses unscaled time, so this delay still runs out whatever Time.timeScale is.
    /// </summary>
    public float gameOverPopUpDelay = 5;

    /// <summary>
    /// Does a linear scan for the player closest to ballTarget and returns null when the list is
    /// empty. Because the comparison is strict, a tie keeps the earlier player in the list.
    /// </summary>
    public PlayerController NearestPlayer(Vector3 ballTarget)
    {
        if (players.Count == 0)
        {
            return null;
        }

        PlayerController nearest = players[0];

        for (int i = 0; i < players.Count; i++)
        {
            float dist = Vector3.Distance(players[i].transform.position, ballTarget);
            float minDist = Vector3.Distance(nearest.transform.position, ballTarget);

            if (dist < minDist)
            {
                nearest = players[i];
            }

        }
        return nearest;
    }

    /// <summary>
    /// Chooses the next server. Outside the tutorial, the serve goes to the index-1 player of the
    /// team opposite inAction. inAction always belongs to the team that lost the point, so the
    /// point winner serves next. In the tutorial, canServe chooses the side instead.
    /// </summary>
    void Init()
    {
        if (tutorialScene)
        {
            if (PlayerController.inAction)
            {
                if (canServe)
                {
                    PlayerController.inAction = PlayersTeamA[1];
                }
                else
                {
                    PlayerController.inAction = PlayersTeamB[1];
                }
            }
            else
            {
                PlayerController.inAction = startPlayer;
                // Clearing startPlayer means it is used only for the first serve, when inAction is
                // still null.
                startPlayer = null;
            }
        }
        else
        {
            if (PlayerController.inAction)
            {
                if (PlayerController.inAction.myTeam == Team.TeamA)
                {
                    PlayerController.inAction = PlayersTeamB[1];
                }
                else
                {
                    PlayerController.inAction = PlayersTeamA[1];
                }
            }
            else
            {
                PlayerController.inAction = startPlayer;
                startPlayer = null;
            }
        }

        
        

        // A server flagged as netPlayer passes the serve to its teamMate.
        if (PlayerController.inAction.netPlayer)
            PlayerController.inAction = PlayerController.inAction.teamMate;

        // Flips TeamA's values on every call, for example 1 to -1 and then back to 1. TeamB copies
        // them, so both teams keep the same sign.
        PlayersTeamA[0].sideAlternator *= -1;
        PlayersTeamA[1].sideAlternator *= -1;
        
        PlayersTeamB[0].sideAlternator = PlayersTeamA[0].sideAlternator;
        PlayersTeamB[1].sideAlternator = PlayersTeamA[1].sideAlternator;

        inActionTeam = PlayerController.inAction.myTeam;
    }

    /// <summary>
    /// Places the ball under the server's right hand at a fixed height of 2 units, with a
    /// trajectory height and time of 2.25. It then gives the server control and sets the state to
    /// Serve. UpdateBallMeshPos stays off until the Serve animation event in PlaverAnimationEvents
    /// turns it back on.
    /// </summary>
    void Serve()
    {
        BallController.instance.UpdateBallMeshPos = false;
        Vector3 ballPos = PlayerController.inAction.anim.GetBoneTransform(HumanBodyBones.RightHand).position;
        // Zeroing y before adding 2 makes the ball height independent of where the hand bone is.
        ballPos.y = 0;

        BallController.instance.transform.position = ballPos;
        BallController.instance.transform.position+= Vector3.up * 2;
        BallController.instance.trajectoryHeight = 2.25f;
        BallController.instance.TrajectoryTime = 2.25f;
        PlayerController.inAction.OnControl = true;

        Instance.gameState = GameState.Playing;
        PlayerController.inAction.ActualState = PlayerActions.Serve;
    }

    void Update()
    {
        #region Win Game
        // Pressing Space unlocks the tournament matches directly.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            InfoTournament.UnlockMatchs();
        }
        #endregion

        // touchBegan changes only while touches exist, so it keeps its last value when there are
        // none.
        if (Input.touches.Length > 0)
            touchBegan = Input.touches[0].phase == TouchPhase.Began;

        switch (gameState)
        {
            // This state lasts a single frame. It plays Motion 2, hands the ball mesh to physics,
            // applies one push toward targetPosition of 300 times the offset, and then leaves the
            // state.
            case GameState.PointAnoted:

                PlayerController.inAction.anim.SetInteger("Motion", 2);
                BallController.instance.UpdateBallMeshPos = false;
                BallController.instance.ballMesh.gameObject.GetComponent<Rigidbody>().isKinematic = false;
                Vector3 directionMagnet = BallController.instance.targetPosition - BallController.instance.ballMesh.position;
                BallController.instance.ballMesh.gameObject.GetComponent<Rigidbody>().AddForce((directionMagnet * 300));

                if (tutorialScene)
                {
                    gameState = GameState.AfterPointBreak;
                }
                else
                {
                    // The tutorial never reaches GameOver. Here TeamA is checked first, and only a
                    // TeamA win unlocks matches.
                    if (setScore[0] >= setsToWin)
                    {
                        gameState = GameState.GameOver;
                        winnerTeam = Team.TeamA;
                        PopUpMessage.instance.ShowMessage("You Win");
                        InfoTournament.UnlockMatchs();
                    }
                    else if (setScore[1] >= setsToWin)
                    {
                        gameState = GameState.GameOver;
                        winnerTeam = Team.TeamB;
                        PopUpMessage.instance.ShowMessage("Opponent's Win");
                    }
                    else
                    {
                        gameState = GameState.AfterPointBreak;
                    }
                }
                break;
            case GameState.AfterPointBreak:
                // A set was just won when the set total is greater than actualSet. For example,
                // after the first set is won, 1 > 0, so actualSet becomes 1 and both point counts
                // and labels reset to 0.
                if (setScore[0] + setScore[1] > actualSet)
                {
                    actualSet++;
                    score[0] = score[1] = 0;
                    scoreLabels[0].text = scoreLabels[1].text = "0";
                }
                gameState = GameState.WaitServe;
                Init();
                break;
            case GameState.WaitServe:

                // The serve waits while any player is moving or not ready.
                bool cantServe = false;
                foreach (var p in players)
                {
                    if (p.IsMoving || !p.ready)
                    {
                        cantServe = true;
                        break;
                    }
                }

                if (cantServe)
                    break;

                // The server must stand at least 10 units from z = 0 before a serve can start.
                if (Mathf.Abs(PlayerController.inAction.transform.position.z) < 10)
                    break;

                if (PlayerController.inAction.myTeam == Team.TeamB)
                {

                    // The timer counts down by deltaTime each eligible frame. When it reaches 0 or
                    // less, the serve fires and the timer resets.
                    if (serveTimmer <= 0)
                    {
                        serveTimmer = 0.25f;
                        Serve();
                    }
                    else
                    {
                        serveTimmer -= Time.deltaTime;
                    }
                }

                // A TeamA serve happens only on an upward swipe, with no delay.
                if (SwipeManager.instance.Swipe == Swipes.Up && PlayerController.inAction.myTeam == Team.TeamA)
                {
                    Serve();
                }



                break;

            case GameState.SetOver:

                break;

            case GameState.Playing:

                // A ball on the ground gives the point to the team opposite inAction. A set is won
                // at 11 or more with a two-point lead: 11-9 and 12-10 win the set, 11-10 does not.
                if (BallController.instance.BallOnTheGround())
                {
                    gameState = GameState.PointAnoted;
                    score[(int)PlayerController.inAction.OponentTeam] += 1;

                    if (score[(int)PlayerController.inAction.OponentTeam] >= 11 && score[(int)PlayerController.inAction.OponentTeam] >= score[(int)PlayerController.inAction.myTeam] + 2)
                    {
                        setScore[(int)PlayerController.inAction.OponentTeam] += 1;
                    }

                    scoreLabels[0].text = score[0].ToString();
                    scoreLabels[1].text = score[1].ToString();

                    scoreLabelsFinish[0].text = score[0].ToString();
                    scoreLabelsFinish[1].text = score[1].ToString();

                    setScoreLabel.text = setScore[0].ToString() + " / " + setScore[1].ToString();

                    PointMessage(PlayerController.inAction.OponentTeam);
                }

                // A ball out of court gives the point to the opponents of the last player who hit
                // it, and it needs a last hitter to be set.
                if (BallController.instance.BallOutCurt() && PlayerController.lastPlayerHitingBall)
                {
                    Team pointTeam = PlayerController.lastPlayerHitingBall.OponentTeam;
                    Team lostTeam = PlayerController.lastPlayerHitingBall.myTeam;
                    score[(int)pointTeam] += 1;

                    if (score[(int)pointTeam] >= 11 && score[(int)pointTeam] >= score[(int)lostTeam] + 2)
                    {
                        setScore[(int)pointTeam] += 1;
                    }

                    scoreLabels[0].text = score[0].ToString();
                    scoreLabels[1].text = score[1].ToString();

                    scoreLabelsFinish[0].text = score[0].ToString();
                    scoreLabelsFinish[1].text = score[1].ToString();

                    setScoreLabel.text = setScore[0].ToString() + " / " + setScore[1].ToString();

                    // Making the last hitter inAction puts the losing team in inAction, so Init
                    // gives the next serve to the team that scored.
                    PlayerController.inAction = PlayerController.lastPlayerHitingBall;

                    PointMessage(pointTeam);

                    gameState = GameState.PointAnoted;
                }

                break;

            case GameState.GameOver:
                var uiControl = UIControl.instance;

                // Waits out the popup delay before switching to a result window. Each branch
                // checks activeWindow first, so SwitchWindowByID runs only once and not every
                // frame.
                if (gameOverPopUpDelay > 0)
                {
                    gameOverPopUpDelay -= Time.unscaledDeltaTime;
                }
                else if (setScore[0] >= setsToWin)
                {
                    // For a TeamA win, the window depends on whether this is the final match and
                    // on StaticsVars._IdGrupo. Group 3 also checks the tournament name.
                    if (InfoTournament.PartidoFinal)
                    {
                        if (StaticsVars._IdGrupo == 3)
                        {
                            if (Torneo.nameTournamentInfo == "Copa Semifinals")
                            {
                                if (uiControl.activeWindow != 7)
                                {
                                    uiControl.SwitchWindowByID(7);
                                }
                            }
                            else if (Torneo.nameTournamentInfo == "Copa Finals")
                            {
                                if (uiControl.activeWindow != 8)
                                {
                                    uiControl.SwitchWindowByID(8);
                                }
                            }
                            else if (uiControl.activeWindow != 6)
                            {
                                uiControl.SwitchWindowByID(6);
                            }
                        }
                        else if (StaticsVars._IdGrupo == 2)
                        {
                            if (uiControl.activeWindow != 5)
                            {
                                uiControl.SwitchWindowByID(5);
                            }
                        }
                        else if (StaticsVars._IdGrupo == 1 && uiControl.activeWindow != 4)
                        {
                            uiControl.SwitchWindowByID(4);
                        }
                    }
                    else if (uiControl.activeWindow != 3)
                    {
                        uiControl.SwitchWindowByID(3);
                    }
                }
                else if (setScore[1] >= setsToWin && uiControl.activeWindow != 1)
                {
                    uiControl.SwitchWindowByID(1);
                }
                break;
        }
    }

    /// <summary>
    /// TeamA is the local side, so its points show "Your Point!". Any other value shows nothing.
    /// </summary>
    public void PointMessage(Team t)
    {
        switch (t)
        {
            case Team.TeamA:
                PopUpMessage.instance.ShowMessage("Your Point!");
                break;
            case Team.TeamB:
                PopUpMessage.instance.ShowMessage("Opponent's Point!");
                break;
            default:
                break;
        }
    }

    void Awake()
    {
        // Sets the singleton and resets timeScale to 1 so the match runs at normal speed.
        Instance = this;
        Time.timeScale = 1;
    }

    /// <summary>
    /// Flips inActionTeam, then scans every PlayerController in the scene. Any player on the new
    /// team who is closer to the ball's targetPosition than the current inAction replaces it. If
    /// inAction is null, the first player found on that team is taken, and later players are
    /// compared against it.
    /// </summary>
    public void SwitchInActionTeam()
    {
        switch (inActionTeam)
        {
            case Team.TeamA:
                inActionTeam = Team.TeamB;
                break;
            case Team.TeamB:
                inActionTeam = Team.TeamA;
                break;
            default:
                break;
        }


        PlayerController[] ps = FindObjectsOfType<PlayerController>();
        foreach (PlayerController p in ps)
        {
            if (p.myTeam == inActionTeam)
            {
                if (PlayerController.inAction)
                {
                    float dist = Vector3.Distance(PlayerController.inAction.transform.position, BallController.instance.targetPosition);

                    if (Vector3.Distance(p.transform.position, BallController.instance.targetPosition) < dist)
                    {
                        PlayerController.inAction = p;
                    }
                }
                else
                {
                    PlayerController.inAction = p;
                }
            }
        }
    }
}
