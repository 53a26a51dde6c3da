/*
 * Passes pageToOpen to InAppBrowser.OpenURL once when Start runs and again on every
 * OnButtonClicked call.
 */
using UnityEngine;
using UnityEngine.UI;

public class BrowserOpener : MonoBehaviour {

	public string pageToOpen = "http://www.homepage.example";

	void Start() {
		InAppBrowser.OpenURL (pageToOpen);
	}

	/// <summary>
	/// Public and parameterless, so a UI Button's click event can call it.
	/// </summary>
	public void OnButtonClicked(){
		InAppBrowser.OpenURL (pageToOpen);
	}

}
