/*
 * Erases every saved PlayerPrefs key when its scene object starts.
 */
using UnityEngine;

public class DeleteAll : MonoBehaviour {

	void Start () {
		PlayerPrefs.DeleteAll ();
	}
	
	void Update () {
	
	}
}
