/*
 * Game-wide sound switch. The ad screens turn it off while an ad plays and back on when it ends;
 * setting it pauses or resumes all game audio.
 */
using UnityEngine;

public class SoundManager {

	private static bool soundOn = true;

	public static bool SoundOn {
		get { return soundOn; }
		set {
			soundOn = value;
			AudioListener.pause = !value;
		}
	}
}
