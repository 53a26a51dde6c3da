/*
 * Receives animation events for the serving player. Serve releases the ball toward a point one
 * unit in front of the right hand, and TakeBall attaches the ball mesh to that hand. The other
 * events pass flags upward through SendMessageUpwards to this object and its parents.
 */
using UnityEngine;

public class PlaverAnimationEvents : MonoBehaviour
{
    //LLAMADO DESDE Animaciones.
    public void Serve()
    {
        Vector3 ballPos = PlayerController.inAction.anim.GetBoneTransform(HumanBodyBones.RightHand).position;
        ballPos += PlayerController.inAction.transform.forward;
        BallController.instance.TargetPosition = ballPos;
        // Unparenting the mesh undoes the attachment that TakeBall made.
        BallController.instance.ballMesh.transform.parent = null;
        BallController.instance.UpdateBallMeshPos = true;

        SendMessageUpwards("ServeAFX");
    }

    public void EnableServeHit()
    {
        SendMessageUpwards("NowCanServe");
    }


    public void EnableJump ()
    {
        SendMessageUpwards("NowCanJumpToServe");
    }

    private void TakeBall ()
    {
        BallController.instance.UpdateBallMeshPos = false;
        BallController.instance.ballMesh.transform.parent = PlayerController.inAction.anim.GetBoneTransform(HumanBodyBones.RightHand);
        BallController.instance.ballMesh.transform.localPosition = Vector3.zero;
        BallController.instance.ballMesh.transform.localEulerAngles = Vector3.zero;
        BallController.instance.ballMesh.transform.localPosition = Vector3.up * 0.025f;
    }

    /// <summary>
    /// Animation events pass an int here, so any nonzero value counts as true.
    /// </summary>
    public void EnableBallBlocking (int b)
    {
        SendMessageUpwards("EnableBallBloking", b != 0);
    }

    public void EnableCanAttackNow(int b)
    {
        SendMessageUpwards("CanAttackNow", b != 0);
    }
}
