using UnityEngine;

public class BallController : MonoBehaviour
{
    public static BallController instance;
    public Transform ballMesh;
    public Vector3 targetPosition;
    public float trajectoryHeight;
    public bool UpdateBallMeshPos;
    public float TrajectoryTime { get; set; }
    public Vector3 TargetPosition { get => targetPosition; set => targetPosition = value; }
    public bool BallOnTheGround() => false;
    public bool BallOutCurt() => false;
}
