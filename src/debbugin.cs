/*
 * Catches every Unity log message and shows the newest messages first in an on-screen text area.
 * It also copies the static Debugin2 string into a UI Text each frame.
 */
using UnityEngine;
using UnityEngine.UI;



public class debbugin : MonoBehaviour {

    private string output;
    private string stack;

    public Text debugText2;
    /// <summary>
    /// Any script can set this static string, and Update shows it on the next frame.
    /// </summary>
    public static string Debugin2;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        debugText2.text = Debugin2;
    }

    /// <summary>
    /// Static, so every instance shares and draws the same log.
    /// </summary>
    static string myLog = string.Empty;
    void OnGUI()
    {
        myLog = GUI.TextArea(new Rect(Screen.width / 2 - 10, Screen.height - Screen.height / 2 + 250, Screen.width - 10, Screen.height - (Screen.height / 2) - 10), myLog);
        GUI.contentColor = Color.black;
        GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height - Screen.height / 2 + 250, Screen.width - 10, Screen.height - (Screen.height / 2) - 10), myLog);
    }
    /// <summary>
    /// New text goes at the front. Past 5000 characters, only the first 4000 are kept, so the
    /// oldest messages are dropped.
    /// </summary>
    public void Log(string logString, string stackTrace, LogType type)
    {
        output = logString;
        stack = stackTrace;
        myLog = output + "\n" + myLog;
        if (myLog.Length > 5000)
        {
            myLog = myLog.Substring(0, 4000);
        }

    }
    void OnDisable()
    {
        Application.logMessageReceived -= Log;
    }

    void OnEnable()
    {
        // Pairs with the removal in OnDisable, so a disabled or destroyed object no longer gets
        // log callbacks.
        Application.logMessageReceived += Log;
    }

}
