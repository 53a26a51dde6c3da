// The match through the game's own classes: MatchScene builds the InGame scene with the players
// woken before GameController, as Unity may wake them, and plays the engine's part: touches, frames,
// and the serve clip's events on the server's model.
using UnityEngine;
using Volleyball;
using Xunit;
using static MatchScene;

public static class MatchScene
{
    public static GameController Build(Team startTeam = Team.TeamA, bool tutorial = false)
    {
        // Host.NewScene starts the scene fresh, but static fields outlive it, so the static
        // tournament state below is reset on every build; tests that need a final match or another
        // tournament set it again after Build returns.
        Host.NewScene();
        Torneo.nameTournamentInfo = "Clearwater, FL";
        InfoTournament.PartidoFinal = false;
        Host.Add<SwipeManager>();
        Host.Build<PopUpMessage>(p => { p.panel = Host.Obj("MessagePanel", false); p.messageText = Host.Text("Message"); });
        // Nine windows are built and only Window0 starts active; the end-of-match tests read
        // UIControl.activeWindow to see which result window replaced it.
        Host.Build<UIControl>(u => u.windows = Host.Many(9, i => Host.Obj("Window" + i, i == 0)));
        var mesh = Host.Obj("BallMesh");
        mesh.AddComponent<Rigidbody>();
        // The ball mesh is a separate object with a Rigidbody; the serve test checks that TakeBall
        // parents it to the server's hand and that Serve releases it.
        Host.Build<BallController>(b => b.ballMesh = mesh.transform);
        var players = new List<PlayerController>();
        // The loop order fixes the list as TeamA net, TeamA back, TeamB net, TeamB back, so
        // startPlayer at index 1 or 3 is always the back player of startTeam.
        foreach (Team team in new[] { Team.TeamA, Team.TeamB })
            foreach (bool net in new[] { true, false })
                players.Add(Host.Build<PlayerController>(p =>
                {
                    var model = Host.Obj("Model", true, p.transform);
                    // Fire looks up PlaverAnimationEvents on the Animator's object, so the
                    // component must sit on the same Model child as the Animator.
                    model.AddComponent<PlaverAnimationEvents>();
                    p.anim = model.AddComponent<Animator>();
                    p.serveSound = p.gameObject.AddComponent<AudioSource>();
                    p.myTeam = team;
                    p.netPlayer = net;
                    // Start spots are net at x 6 and back at x 8, with TeamA at z -1 and TeamB at
                    // z 1; the first test expects the server at z -10 once ready, so
                    // GameController moves players from these spots.
                    p.transform.position = new Vector3(net ? 6 : 8, 0, team == Team.TeamA ? -1 : 1);
                    // TeamB is turned 180 degrees to face TeamA across the net at z 0.
                    if (team == Team.TeamB) p.transform.rotation = Quaternion.Euler(0, 180, 0);
                }, team + (net ? " net" : " back")));
        // GameController is built last, after every player has woken, which is the wake order the
        // match tests depend on.
        return Host.Build<GameController>(g =>
        {
            g.tutorialScene = tutorial;
            // A one-second delay before the result window; the set test sees window 0 at 0.9 s and
            // window 3 at 1.1 s.
            g.gameOverPopUpDelay = 1;
            g.scoreLabels = Host.Many(2, i => Host.Text("Score" + i));
            g.scoreLabelsFinish = Host.Many(2, i => Host.Text("Finish" + i));
            g.setScoreLabel = Host.Text("Sets");
            g.startPlayer = players[startTeam == Team.TeamA ? 1 : 3];
        });
    }

    public static BallController Ball => BallController.instance;

    /// <summary>Runs frames until done; with the player on, swipes up while a serve is awaited and
    /// plays the serve clip of whoever serves.</summary>
    public static void RunUntil(Func<bool> done, float maxSeconds = 30, bool player = false)
    {
        // Each pass stands for one 60 Hz frame, so the default 30 seconds allows 1800 frames
        // before the timeout assertion fails.
        for (float t = 0; !done(); t += 1f / 60f)
        {
            Assert.True(t < maxSeconds, "timed out");
            // On even frames the touch begins at y 0 and on odd frames it ends at y 400, so every
            // pair of frames is a 400-pixel upward swipe, sent only while a serve is awaited.
            if (player && GameController.Instance.gameState == GameState.WaitServe)
                Input.SetTouches(new Touch { position = new Vector2(500, Time.frameCount % 2 * 400), phase = Time.frameCount % 2 == 0 ? TouchPhase.Began : TouchPhase.Ended });
            Engine.Frame();
            // ToList snapshots the serving players before ServeClip fires the clip events at them,
            // so those events do not change the sequence being enumerated.
            if (player)
                foreach (var p in GameController.Instance.players.Where(p => p.ActualState == PlayerActions.Serve).ToList())
                    ServeClip(p);
        }
    }

    /// <summary>
    /// Exactly four players must be registered with GameController and all must report ready; an
    /// empty or partial list counts as not ready.
    /// </summary>
    public static bool AllReady() => GameController.Instance.players.Count == 4 && GameController.Instance.players.All(p => p.ready);

    public static void SwipeUp()
    {
        // The swipe runs from (500,500) to (510,900): 400 pixels up and 10 across, so the vertical
        // move dominates.
        Input.SetTouches(new Touch { position = new Vector2(500, 500), phase = TouchPhase.Began });
        Engine.Frame();
        Input.SetTouches(new Touch { position = new Vector2(510, 900), phase = TouchPhase.Ended });
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>Sends an animation clip's event to the player's model, as the Animator does.</summary>
    public static void Fire(PlayerController p, string clipEvent, object value = null) =>
        p.anim.GetComponent<PlaverAnimationEvents>().SendMessageUpwards(clipEvent, value);

    /// <summary>
    /// The events are fired in the clip's order; with jump false EnableJump is skipped, and the
    /// tests expect a standing serve to fly height 3 over 2 s, against height 1 for the jump serve.
    /// </summary>
    public static void ServeClip(PlayerController server, bool jump = true)
    {
        Fire(server, "TakeBall");
        if (jump) Fire(server, "EnableJump");
        Fire(server, "Serve");
        Fire(server, "EnableServeHit");
    }
}

public class MatchTests
{
    /// <summary>Ends a rally: the winner's hit comes down inside the loser's court.</summary>
    static void PointFor(GameController gc, Team winner)
    {
        // The last hitter is set to a winner-team player and the player in action to a loser-team
        // player, so the landing ball is scored against the loser.
        PlayerController.lastPlayerHitingBall = gc.players.First(p => p.myTeam == winner);
        PlayerController.inAction = gc.players.First(p => p.myTeam != winner);
        gc.gameState = GameState.Playing;
        // A 0.01 s trajectory makes the ball land almost at once; the target at z 8 is TeamB's
        // side when TeamA wins, and z -8 is TeamA's side otherwise.
        Ball.TrajectoryTime = 0.01f;
        Ball.TargetPosition = new Vector3(0, 0, winner == Team.TeamA ? 8 : -8);
        // The wait ends either on the next serve or on GameOver, so PointFor also works for the
        // match-winning point.
        RunUntil(() => gc.gameState == GameState.WaitServe || gc.gameState == GameState.GameOver);
    }

    static string[] Texts(UnityEngine.UI.Text[] labels) => labels.Select(l => l.text).ToArray();

    [Fact]
    public void SwipeUpServesTeamA_AnUnreachedBallIsYourPoint()
    {
        // A fixed seed makes the random choices in the rally repeat, so the asserted positions and
        // results stay stable.
        UnityEngine.Random.InitState(0);
        var gc = Build();
        var server = gc.startPlayer;
        RunUntil(AllReady);
        Assert.Equal(-10, server.transform.position.z);
        // One second after all are ready the game is expected to wait for the player's swipe,
        // since TeamA serves.
        Engine.Run(1);
        Assert.Equal(GameState.WaitServe, gc.gameState);

        SwipeUp();
        Assert.Equal(PlayerActions.Serve, server.ActualState);
        ServeClip(server);
        Assert.True(Ball.targetPosition.z > 0);
        Assert.Equal(Team.TeamB, gc.inActionTeam);
        // With every TeamB player at speed 0 nobody reaches the served ball, and it falls in for
        // TeamA.
        foreach (var p in gc.PlayersTeamB) p.speed = 0;

        RunUntil(() => gc.gameState == GameState.WaitServe);
        Assert.Equal("Your Point!", PopUpMessage.instance.messageText.text);
        Assert.True(PopUpMessage.instance.panel.activeSelf);
        Assert.Equal(new[] { "1", "0" }, Texts(gc.scoreLabels));
        // After the point the in-action player is TeamA's back player, who serves again from (2,
        // 0, -10).
        Assert.Same(gc.PlayersTeamA[1], PlayerController.inAction);
        RunUntil(() => server.ready);
        Assert.Equal(new Vector3(2, 0, -10), server.transform.position);
        // The popup is expected to hide on its own within two seconds.
        Engine.Run(2);
        Assert.False(PopUpMessage.instance.panel.activeSelf);
    }

    [Fact]
    public void TeamBServesByItself_AReceiverHitsBack_AnOutBallIsTheHittersOpponentsPoint()
    {
        UnityEngine.Random.InitState(2);
        var gc = Build(Team.TeamB);
        var server = gc.startPlayer;
        RunUntil(AllReady);
        // TeamB serves with no input: at 0.2 s the game still waits for the serve, and by 0.3 s
        // the server has switched to the Serve action.
        Engine.Run(0.2f);
        Assert.Equal(GameState.WaitServe, gc.gameState);
        Engine.Run(0.1f);
        Assert.Equal(PlayerActions.Serve, server.ActualState);

        ServeClip(server, jump: false);
        var receiver = PlayerController.inAction;
        Assert.Equal(Team.TeamA, receiver.myTeam);
        // Seed 2 makes the TeamA receiver return the ball, which hands the action to TeamB with
        // the target on their side, at z > 0.
        RunUntil(() => PlayerController.lastPlayerHitingBall == receiver);
        Assert.Equal(Team.TeamB, gc.inActionTeam);
        Assert.True(Ball.targetPosition.z > 0);

        RunUntil(() => gc.gameState != GameState.Playing);
        // The rally ends with the ball outside the court, and the point goes to TeamB (score 0-1),
        // the opponents of the TeamA player who hit it.
        Assert.False(BallController.InCourt(Ball.targetPosition));
        Assert.Equal("Opponent's Point!", PopUpMessage.instance.messageText.text);
        Assert.Equal(new[] { "0", "1" }, Texts(gc.scoreLabels));
    }

    [Fact]
    public void AnAttackFliesFlatterAndQuicker_AnOpenBlockDropsTheBallOnTheHittersSide()
    {
        UnityEngine.Random.InitState(0);
        var gc = Build();
        RunUntil(AllReady);
        SwipeUp();
        ServeClip(gc.PlayersTeamA[1], jump: false);
        Assert.Equal(3, Ball.trajectoryHeight);
        Assert.Equal(2, Ball.TrajectoryTime);

        var attacker = PlayerController.inAction;
        // Opening the attack window with value 1 lets the receiver attack; the attack flies at
        // height 1 over 1 s, against the serve's 3 and 2.
        Fire(attacker, "EnableCanAttackNow", 1);
        RunUntil(() => PlayerController.lastPlayerHitingBall == attacker);
        Assert.Equal(1, Ball.trajectoryHeight);
        Assert.Equal(1, Ball.TrajectoryTime);

        // The net player stands where the attack crosses the net.
        var blocker = gc.PlayersTeamA[0];
        Vector3 from = Ball.transform.position, to = Ball.targetPosition;
        // The x is where the line from the ball to its target crosses z 0, the net: from (2,_,4)
        // to (-2,_,-4) gives 2 + (-4)·4/8 = 0; z -2 keeps the blocker on TeamA's side.
        blocker.transform.position = new Vector3(from.x + (to.x - from.x) * from.z / (from.z - to.z), 0, -2);
        Fire(blocker, "EnableBallBlocking", 1);
        RunUntil(() => PlayerController.lastPlayerHitingBall == blocker);
        // The blocked ball turns back to TeamB's side, so TeamB is in action again.
        Assert.True(Ball.targetPosition.z > 0);
        Assert.Equal(Team.TeamB, gc.inActionTeam);
        Assert.Equal(Team.TeamB, PlayerController.inAction.myTeam);
    }

    [Fact]
    public void ElevenWithALeadOfTwoWinsASet_TheNextStartsAtNil_TwoSetsWinTheMatch()
    {
        var gc = Build();
        // The saved match counter starts at 1 so that winning the match can be seen raising it to
        // 2.
        PlayerPrefs.SetInt("ClearwaterMatchs", 1);
        Engine.Frame();
        // At 10-10 one point gives 11-10, which is not yet a set because the lead is 1; the next
        // point gives 12-10 and wins it.
        gc.Score = new[] { 10, 10 };
        PointFor(gc, Team.TeamA);
        Assert.Equal(new[] { 0, 0 }, gc.SetScore);
        PointFor(gc, Team.TeamA);
        Assert.Equal(new[] { 1, 0 }, gc.SetScore);
        Assert.Equal(1, gc.ActualSet);
        Assert.Equal(new[] { 0, 0 }, gc.Score);
        Assert.Equal(new[] { "0", "0" }, Texts(gc.scoreLabels));
        // The finish labels keep the closed set's 12-10 while the live labels are reset to 0-0.
        Assert.Equal(new[] { "12", "10" }, Texts(gc.scoreLabelsFinish));
        Assert.Equal("1 / 0", gc.setScoreLabel.text);

        PointFor(gc, Team.TeamB);
        Assert.Equal(new[] { 0, 1 }, gc.Score);
        // At 10-1 in the second set the next point makes 11-1, a lead of at least two, so TeamA
        // takes its second set and the match.
        gc.Score = new[] { 10, 1 };
        PointFor(gc, Team.TeamA);
        Assert.Equal(GameState.GameOver, gc.gameState);
        Assert.Equal("You Win", PopUpMessage.instance.messageText.text);
        Assert.Equal(2, PlayerPrefs.GetInt("ClearwaterMatchs"));
        Assert.Equal(new[] { "11", "1" }, Texts(gc.scoreLabelsFinish));
        Engine.Run(0.9f);
        Assert.Equal(0, UIControl.instance.activeWindow);
        Engine.Run(0.2f);
        Assert.Equal(3, UIControl.instance.activeWindow);
        Assert.True(UIControl.instance.windows[3].activeSelf);
        Assert.False(UIControl.instance.windows[0].activeSelf);
    }

    [Theory]
    [InlineData(1, "Clearwater, FL", 4)]
    [InlineData(2, "Milwaukee, WI", 5)]
    [InlineData(3, "Copa Round 1", 6)]
    [InlineData(3, "Copa Semifinals", 7)]
    [InlineData(3, "Copa Finals", 8)]
    public void ATournamentsFinalWonShowsItsWindow(int group, string tournament, int window)
    {
        var gc = Build();
        // These statics are set after Build, which resets them, so that winning the match counts
        // as a tournament final.
        InfoTournament.PartidoFinal = true;
        StaticsVars._IdGrupo = group;
        Torneo.nameTournamentInfo = tournament;
        Engine.Frame();
        // One set up at 10-0, so PointFor wins the match; after the 1 s delay the group and
        // tournament name select result window 4 to 8.
        gc.SetScore = new[] { 1, 0 };
        gc.Score = new[] { 10, 0 };
        PointFor(gc, Team.TeamA);
        Engine.Run(1.1f);
        Assert.Equal(window, UIControl.instance.activeWindow);
    }

    [Fact]
    public void ALostMatchShowsWindowOne_TheTutorialNeverEnds()
    {
        var gc = Build();
        Engine.Frame();
        gc.SetScore = new[] { 0, 1 };
        gc.Score = new[] { 0, 10 };
        // Losing the match shows "Opponent's Win", and window 1 opens after the delay.
        PointFor(gc, Team.TeamB);
        Assert.Equal("Opponent's Win", PopUpMessage.instance.messageText.text);
        Engine.Run(1.1f);
        Assert.Equal(1, UIControl.instance.activeWindow);

        // In the tutorial the same winning point only adds a set: the score reaches 2-0 and the
        // game waits for the next serve instead of ending.
        gc = Build(tutorial: true);
        Engine.Frame();
        gc.SetScore = new[] { 1, 0 };
        gc.Score = new[] { 10, 0 };
        PointFor(gc, Team.TeamA);
        Assert.Equal(GameState.WaitServe, gc.gameState);
        Assert.Equal(new[] { 2, 0 }, gc.SetScore);
    }

    [Fact]
    public void TheSpaceKeyUnlocksTheNextMatch()
    {
        Build();
        PlayerPrefs.SetInt("ClearwaterMatchs", 1);
        // One frame with Space held raises the saved match counter from 1 to 2.
        Input.PressKey(KeyCode.Space);
        Engine.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("ClearwaterMatchs"));
    }

    [Fact]
    public void TheServeClipsEventsMoveTheBallAndReachTheServer()
    {
        var gc = Build();
        RunUntil(AllReady);
        SwipeUp();
        var server = gc.PlayersTeamA[1];
        Fire(server, "TakeBall");
        // TakeBall parents the ball mesh to the server's right-hand bone and stops the mesh from
        // following the ball.
        Assert.Same(server.anim.GetBoneTransform(HumanBodyBones.RightHand), Ball.ballMesh.parent);
        Assert.False(Ball.UpdateBallMeshPos);
        Engine.Run(0.5f);
        Fire(server, "EnableJump");
        Fire(server, "Serve");
        // Serve releases the mesh from the hand, lets it follow the ball again and plays the serve
        // sound.
        Assert.Null(Ball.ballMesh.parent);
        Assert.True(Ball.UpdateBallMeshPos);
        Assert.True(server.serveSound.isPlaying);

        Engine.Run(2.5f);
        // By 2.5 s the mesh sits on the ball's position and the rally is under way.
        Assert.Equal(Ball.transform.position, Ball.ballMesh.position);
        Assert.Equal(GameState.Playing, gc.gameState);
        Fire(server, "EnableServeHit");
        // The serve hit makes the server the last hitter; because EnableJump was fired the ball
        // flies at height 1.
        Assert.Same(server, PlayerController.lastPlayerHitingBall);
        Assert.Equal(1, Ball.trajectoryHeight);
    }

    [Fact]
    public void AnUpwardSwipeReadsUpForOneFrame_AShortTouchReadsNone()
    {
        Host.NewScene();
        var swipes = Host.Add<SwipeManager>();
        // The touch begins on one frame and ends on the next, and Swipe is read right after the
        // ending frame.
        Swipes Read(Vector2 from, Vector2 to)
        {
            Input.SetTouches(new Touch { position = from, phase = TouchPhase.Began });
            Engine.Frame();
            Input.SetTouches(new Touch { position = to, phase = TouchPhase.Ended });
            Engine.Frame();
            return swipes.Swipe;
        }
        Assert.Equal(Swipes.Up, Read(new Vector2(500, 500), new Vector2(600, 900)));
        // The swipe lasts one frame only; on the next frame it reads None.
        Engine.Frame();
        Assert.Equal(Swipes.None, swipes.Swipe);
        // A move of -400 across and +100 up is mostly horizontal, so it reads Left.
        Assert.Equal(Swipes.Left, Read(new Vector2(500, 500), new Vector2(100, 600)));
        // A move of 20 across and 30 up is too short to count as any swipe.
        Assert.Equal(Swipes.None, Read(new Vector2(500, 500), new Vector2(520, 530)));
    }

    [Fact]
    public void AWholeMatchPlaysFromTheFirstServeToTheResultWindow()
    {
        UnityEngine.Random.InitState(3);
        var gc = Build();
        // Seed 3 with the simulated player plays the whole match, allowing up to 1000 s, until a
        // result window replaces window 0.
        RunUntil(() => UIControl.instance.activeWindow != 0, 1000, player: true);
        Assert.Equal(new[] { 2, 0 }, gc.SetScore);
        Assert.Equal(1, gc.ActualSet);
        Assert.Equal("You Win", PopUpMessage.instance.messageText.text);
        Assert.Equal(3, UIControl.instance.activeWindow);
        // The seeded match ends 2-0 in sets, with its second set closing 12-10.
        Assert.Equal(new[] { "12", "10" }, Texts(gc.scoreLabelsFinish));
    }
}
