/*
 * Fills the pre-match screen with a tournament heading chosen by Torneo.idGrupoInfo plus the
 * tournament name, then the opponent and player portraits. Each portrait is set on both the menu
 * Image and the in-game Image.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Volleyball
{
		public class EditAvatar : MonoBehaviour {

	public Image AvatarPlayer;
	public Image AvatarEnemy;

	public Image AvatarPlayerIngame;
	public Image AvatarEnemyIngame;

	public Sprite[] _AvaPlayerMale;
	public Sprite[] _AvaPlayerFemale;
	public Sprite[] _AvaEnemyMale;
	public Sprite[] _AvaEnemyFemale;
	public Sprite[] bosses;

	public Text infoScenario;

	// Use this for initialization
	void Start () {
		// Groups 1 and 2 have their own labels; every other id, including 0, gets the third.
		if(Torneo.idGrupoInfo == 1){
			infoScenario.text = "BRINONO Next\n" + Torneo.nameTournamentInfo;
		}
		else if (Torneo.idGrupoInfo == 2) {
			infoScenario.text = "BRINONO Tour\n"+ Torneo.nameTournamentInfo;
		}
		else{
			infoScenario.text = "BRINONO Copa\n"+ Torneo.nameTournamentInfo;
		}

		Avatar_Enemy ();
		Avatar_player ();

	}
	

	public void Avatar_Enemy(){


		Debug.Log (SetupSkills.PlayerAGender);

	if (InfoTournament.BossAct) {
			
			// Bosses are indexed from group 1, so group 3 uses bosses[2]; the array needs at least
			// idGrupoInfo entries.
			AvatarEnemy.sprite = bosses[Torneo.idGrupoInfo-1];
			AvatarEnemyIngame.sprite = bosses[Torneo.idGrupoInfo-1];

	}	else if(SetupSkills.PlayerAGender == "Male"){
			AvatarEnemy.sprite = _AvaEnemyMale[0];
			AvatarEnemyIngame.sprite = _AvaEnemyMale[0];

		}else if (SetupSkills.PlayerAGender == "Female"){
			AvatarEnemy.sprite = _AvaEnemyFemale[0];
			AvatarEnemyIngame.sprite = _AvaEnemyFemale[0];
		}

	}

	public void Avatar_player(){
		// A Genero of false picks the Male list; the saved skin index must be within that list.
		if(customplayer.Genero == false){ //MALE
			AvatarPlayer.sprite = _AvaPlayerMale[customplayer.cambiadorSkinMale];
			AvatarPlayerIngame.sprite = _AvaPlayerMale[customplayer.cambiadorSkinMale];

		}else{
			AvatarPlayer.sprite = _AvaPlayerFemale[customplayer.cambiadorSkinFemale];
			AvatarPlayerIngame.sprite = _AvaPlayerFemale[customplayer.cambiadorSkinFemale];
		}


	}

}
}
