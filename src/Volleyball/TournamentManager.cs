/*
 * Start resets the group counter and reads how many tournaments are unlocked from PlayerPrefs,
 * which gives 1 when none is saved. Then, for each entry of Grupos, it counts that group's Torneos
 * into CantidadTorneosTemp just before calling that group's CreacionTorneos.
 */
using UnityEngine;

namespace Volleyball{
	public class TournamentManager : MonoBehaviour {
		public static int CantidadTorneosTemp;
		public static int TorneosDesbloqueados = 1;
		public static bool ActivedPopUp;

		// Los 16 torneos en orden de desbloqueo: nombre, grupo, partidos y premio en monedas.
		public static readonly (string nombre, int grupo, int partidos, int premio)[] Torneos = {
			("Clearwater, FL", 1, 3, 100), ("Milwaukee, WI", 1, 4, 150), ("San Diego, CA", 1, 4, 200),
			("Austin, TX", 2, 3, 250), ("Seattle, WA", 2, 3, 300), ("San Francisco, CA", 2, 3, 350),
			("NYC, NY", 2, 3, 400), ("Chicago, IL", 2, 4, 450), ("Huntington Beach, CA", 2, 4, 500),
			("Hermosa Beach, CA", 2, 4, 600), ("Manhattan Beach, CA", 2, 4, 700),
			("Copa Round 1", 3, 3, 800), ("Copa Round 2", 3, 3, 900), ("Copa Quarterfinals", 3, 3, 1000),
			("Copa Semifinals", 3, 4, 1200), ("Copa Finals", 3, 4, 1500)
		};

		public GroupTournamentManager[] Grupos;

		void Start(){
			GroupTournamentManager.EnumerandoGrupos = 0;
			TorneosDesbloqueados = PlayerPrefs.GetInt ("torneosdesbloqueados", 1);

			for(int g = 0; g < Grupos.Length; g++){
				// Reset for each group: g 0 counts grupo 1 and ends at 3, g 1 ends at 8 and g 2
				// ends at 5.
				CantidadTorneosTemp = 0;
				foreach(var t in Torneos){
					if(t.grupo == g + 1){
						CantidadTorneosTemp ++;
					}
				}
				Grupos [g].CreacionTorneos ();
			}
		}
	}
}
