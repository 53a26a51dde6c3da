/*
 * On start, reads the saved videoPantallaCoins counter and increments a local copy.
 */
using UnityEngine;

public class ControlBackCoins : MonoBehaviour {

	void Start () {
		int videonum = PlayerPrefs.GetInt ("videoPantallaCoins");
		videonum ++;
	}
	
	
}
