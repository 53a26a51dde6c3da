/*
 * The player's gender as the match screens name it: "Male" or "Female", from the gender that
 * customplayer saves under "genero" (0 male, 1 female).
 */
using UnityEngine;

namespace Volleyball{
	public class SetupSkills {

		public static string PlayerAGender {
			get { return PlayerPrefs.GetInt ("genero") == 1 ? "Female" : "Male"; }
		}
	}
}
