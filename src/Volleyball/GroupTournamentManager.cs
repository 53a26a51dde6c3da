/*
 * Fills a scroll container with tournament prefab clones, one per
 * TournamentManager.CantidadTorneosTemp, then renames the group from a counter shared by all
 * instances.
 */
using UnityEngine;
using UnityEngine.UI;


namespace Volleyball{
	public class GroupTournamentManager : MonoBehaviour {

		public static int EnumerandoGrupos = 0;

		[Header("Configuración de los Torneos")]
		int	CantidadTorneos;

		public	GameObject ScrollTorneos;
		public GameObject	PrefabTorneo;

		public Text	NombreGrupotxt;

		public string	NombreGrupo;
		string NombreGrupoTemp;

		void Start(){
			GenerarDatosGrupo ();

		}



		void	GenerarDatosGrupo(){
			NombreGrupoTemp = NombreGrupo;
		}



		public	void	CreacionTorneos(){
		
			CantidadTorneos = TournamentManager.CantidadTorneosTemp;
		
			// A zero or negative count creates no clones, but the counter still advances.
			for(int	a = 0; a < CantidadTorneos ; a++){
				GameObject ClonTorneo	= Instantiate (PrefabTorneo) as GameObject;				
				ClonTorneo.transform.parent = ScrollTorneos.transform;
				// Assigning parent keeps world placement, so local position and scale are reset to
				// place each clone at the container origin.
				ClonTorneo.transform.localPosition = new	Vector3(0f, 0f, 0f);
				ClonTorneo.transform.localScale = new	Vector3(1f, 1f, 1f);
			}
			EnumerandoGrupos ++;

			// The static counter gives "1" on the first call, then "2", across instances.
			NombreGrupo = "" + EnumerandoGrupos;
			Torneo.EnumTorneos = 1;


		}
	}
}
