using UnityEngine;

// The ball's flight: setting TargetPosition starts an arc from where the ball is now that reaches the
// target after TrajectoryTime, trajectoryHeight above the straight line at its middle. While
// UpdateBallMeshPos is on, the visible ball follows it. The court is |x| <= 4, |z| <= 8.
public class BallController : MonoBehaviour
{
    public static BallController instance;
    public Transform ballMesh;
    public Vector3 targetPosition;
    public float trajectoryHeight;
    public bool UpdateBallMeshPos;
    public float TrajectoryTime { get; set; }
    private Vector3 startPosition;
    private float flightTimer;
    private bool flying;

    public Vector3 TargetPosition
    {
        get => targetPosition;
        set
        {
            startPosition = transform.position;
            targetPosition = value;
            flightTimer = 0;
            flying = true;
        }
    }

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (flying)
        {
            flightTimer += Time.deltaTime;
            float t = Mathf.Clamp01(flightTimer / TrajectoryTime);
            transform.position = Vector3.Lerp(startPosition, targetPosition, t) + Vector3.up * (4 * trajectoryHeight * t * (1 - t));
            flying = t < 1;
        }

        if (UpdateBallMeshPos)
            ballMesh.position = transform.position;
    }

    public static bool InCourt(Vector3 point) => Mathf.Abs(point.x) <= 4 && Mathf.Abs(point.z) <= 8;

    // Only a hit ball comes down: one held or tossed for the serve has no hitter yet.
    private bool HitBallDown() => !flying && PlayerController.lastPlayerHitingBall;

    public bool BallOnTheGround() => HitBallDown() && InCourt(targetPosition);

    public bool BallOutCurt() => HitBallDown() && !InCourt(targetPosition);
}
