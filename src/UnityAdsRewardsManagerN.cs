/*
 * Takes the result of the Unity Ads video that the free-coins screen shows every third visit.
 * That video is not rewarded: every result only turns the sound back on.
 */
using UnityEngine.Advertisements;

public class UnityAdsRewardsManagerN {

	public static void HandleShowResult (ShowResult result) {
		switch (result) {
		case ShowResult.Finished:
		case ShowResult.Skipped:
		case ShowResult.Failed:
			SoundManager.SoundOn = true;
			break;
		}
	}
}
