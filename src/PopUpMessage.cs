/*
 * ShowMessage fills the text, opens the panel and restarts a countdown that Update runs down, so a
 * newer message replaces the older one and gets the full time.
 */
using UnityEngine;
using UnityEngine.UI;

// Shows a message panel ("Your Point!", "You Win", ...) for showTime seconds.
public class PopUpMessage : MonoBehaviour
{
    public static PopUpMessage instance;
    public GameObject panel;
    public Text messageText;
    public float showTime = 2;
    private float timer;

    void Awake()
    {
        instance = this;
    }

    public void ShowMessage(string text)
    {
        messageText.text = text;
        panel.SetActive(true);
        timer = showTime;
    }

    void Update()
    {
        if (timer > 0)
        {
            timer -= Time.deltaTime;
            // Hides once, as the timer crosses zero; with a showTime of 0 the panel stays open.
            if (timer <= 0)
                panel.SetActive(false);
        }
    }
}
