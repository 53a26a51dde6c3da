using UnityEngine;

public class PopUpMessage : MonoBehaviour
{
    public static PopUpMessage instance;
    public void ShowMessage(string text) { }
}
