using UnityEngine;

public class SwipeManager : MonoBehaviour
{
    public static SwipeManager instance;
    public Swipes Swipe;
}
