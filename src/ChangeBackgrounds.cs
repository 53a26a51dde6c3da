/*
 * Sets the background of every result screen to the picture of the tournament being played, once
 * when the scene starts. Start reads the static Torneo.nameTournamentInfo, matches it against
 * fixed tournament names, and takes the sprite at the matching index in backgrounds. That one
 * sprite is then written to all seven Image fields, so every screen shows the same picture. If the
 * name matches none of the listed names, the images keep whatever sprite they had in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Volleyball;
public class ChangeBackgrounds : MonoBehaviour
{
	/// <summary>
	/// All seven images must be assigned in the Inspector; a missing one throws on its assignment,
	/// leaving the images after it in the block unchanged.
	/// </summary>
	public Image imageLose;
	public Image imageWin;
	public Image imageWinTournamentOne;
	public Image imageWinTournamentTwo;
	public Image imageWinTournamentThree;
	public Image imageWinSemiFinal;
	public Image imageWinFinal;
	/// <summary>
	/// Index order is fixed by the checks in Start: 0 is Clearwater, 10 is Manhattan Beach, and 11
	/// is shared by every Copa round, so the array needs at least 12 entries. A shorter array
	/// throws only when a tournament past its end is played.
	/// </summary>
	public Sprite[] backgrounds;
	/// <summary>
	/// Runs once after the component is enabled, so Torneo.nameTournamentInfo must already hold the
	/// current tournament's name; a later change is not picked up.
	/// </summary>
	private void Start()
	{
		// Ordinal, case-sensitive comparison: the stored name must match exactly, including the
		// comma and the space. Each check is a separate if, but the names differ, so at most one
		// block runs.
		if (Torneo.nameTournamentInfo == "Clearwater, FL")
		{
			// The lose image gets the same sprite as the six win images, assigned last.
			Sprite sprite = this.backgrounds[0];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
		if (Torneo.nameTournamentInfo == "Milwaukee, WI")
		{
			Sprite sprite = this.backgrounds[1];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
		if (Torneo.nameTournamentInfo == "San Diego, CA")
		{
			Sprite sprite = this.backgrounds[2];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
		if (Torneo.nameTournamentInfo == "Austin, TX")
		{
			Sprite sprite = this.backgrounds[3];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
		if (Torneo.nameTournamentInfo == "Seattle, WA")
		{
			Sprite sprite = this.backgrounds[4];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
		if (Torneo.nameTournamentInfo == "San Francisco, CA")
		{
			Sprite sprite = this.backgrounds[5];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
		if (Torneo.nameTournamentInfo == "NYC, NY")
		{
			Sprite sprite = this.backgrounds[6];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
		if (Torneo.nameTournamentInfo == "Chicago, IL")
		{
			Sprite sprite = this.backgrounds[7];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
		if (Torneo.nameTournamentInfo == "Huntington Beach, CA")
		{
			Sprite sprite = this.backgrounds[8];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
		if (Torneo.nameTournamentInfo == "Hermosa Beach, CA")
		{
			Sprite sprite = this.backgrounds[9];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
		if (Torneo.nameTournamentInfo == "Manhattan Beach, CA")
		{
			Sprite sprite = this.backgrounds[10];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
		// Five round names map to one index, so every Copa round shows backgrounds[11]; for
		// example, "Copa Semifinals" and "Copa Finals" both give the same picture.
		if (Torneo.nameTournamentInfo == "Copa Round 1" || Torneo.nameTournamentInfo == "Copa Round 2" || Torneo.nameTournamentInfo == "Copa Quarterfinals" || Torneo.nameTournamentInfo == "Copa Semifinals" || Torneo.nameTournamentInfo == "Copa Finals")
		{
			Sprite sprite = this.backgrounds[11];
			this.imageWin.sprite = sprite;
			this.imageWinTournamentOne.sprite = sprite;
			this.imageWinTournamentTwo.sprite = sprite;
			this.imageWinTournamentThree.sprite = sprite;
			this.imageWinSemiFinal.sprite = sprite;
			this.imageWinFinal.sprite = sprite;
			this.imageLose.sprite = sprite;
		}
	}
}
