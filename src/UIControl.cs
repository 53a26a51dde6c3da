using UnityEngine;

// The match's windows by id (1 lost, 3 won, 4 to 8 a tournament's final won): one shown at a time.
public class UIControl : MonoBehaviour
{
    public static UIControl instance;
    public GameObject[] windows;
    public int activeWindow;

    void Awake()
    {
        instance = this;
    }

    public void SwitchWindowByID(int id)
    {
        for (int i = 0; i < windows.Length; i++)
        {
            windows[i].SetActive(i == id);
        }
        activeWindow = id;
    }
}
