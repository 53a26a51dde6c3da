/*
 * A tournament button. On creation it works out which entry of TournamentManager.Torneos it shows
 * and whether it is unlocked. On selection it copies that entry into the static Info fields, which
 * outlive the load of the InfoTournament scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Volleyball{
	public class Torneo : MonoBehaviour {
		public static string nameTournamentInfo;
		public static int idGrupoInfo;
		public static int idTorneoInfo;
		public static int prizeInfo;
		public static string NameGroupInfo;
		public static int CantidadMatchsInfo;
		public static int EnumTorneos = 1;

		public Text NombreTorneotxt;
		public Button BotonTorneo;

		int idGrupo;
		int idTorneo;
		int orden;

		// Corre al clonarse, mientras GroupTournamentManager crea su grupo.
		void Awake(){
			idGrupo = GroupTournamentManager.EnumerandoGrupos + 1;
			idTorneo = EnumTorneos;
			EnumTorneos ++;

			// The index into Torneos is the id less one, plus every tournament of a lower group:
			// id 2 in group 2 gives 1 + 3 = 4, Seattle.
			orden = idTorneo - 1;
			foreach(var t in TournamentManager.Torneos){
				if(t.grupo < idGrupo){
					orden ++;
				}
			}
			NombreTorneotxt.text = TournamentManager.Torneos [orden].nombre;
			BotonTorneo.interactable = orden < TournamentManager.TorneosDesbloqueados;
		}

		public void SeleccionTorneo(){
			var t = TournamentManager.Torneos [orden];
			nameTournamentInfo = t.nombre;
			idGrupoInfo = idGrupo;
			idTorneoInfo = idTorneo;
			prizeInfo = t.premio;
			NameGroupInfo = "" + idGrupo;
			CantidadMatchsInfo = t.partidos;
			SceneManager.LoadScene ("InfoTournament");
		}
	}
}
