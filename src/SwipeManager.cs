using UnityEngine;

// Reads the player's swipes: Swipe holds the direction of a touch that moved far enough, for the
// frame in which it ends, and None otherwise.
public class SwipeManager : MonoBehaviour
{
    public static SwipeManager instance;
    public float minSwipeDistance = 50;
    public Swipes Swipe;
    private Vector2 startPosition;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        Swipe = Swipes.None;
        if (Input.touchCount == 0)
            return;

        Touch touch = Input.touches[0];
        if (touch.phase == TouchPhase.Began)
        {
            startPosition = touch.position;
        }
        else if (touch.phase == TouchPhase.Ended)
        {
            Vector2 delta = touch.position - startPosition;
            if (delta.magnitude < minSwipeDistance)
                return;

            if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x))
                Swipe = delta.y > 0 ? Swipes.Up : Swipes.Down;
            else
                Swipe = delta.x > 0 ? Swipes.Right : Swipes.Left;
        }
    }
}
