using UnityEngine;

public class UIControl : MonoBehaviour
{
    public static UIControl instance;
    public int activeWindow;
    public void SwitchWindowByID(int id) { }
}
