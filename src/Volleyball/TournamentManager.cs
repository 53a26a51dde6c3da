using UnityEngine;

namespace Volleyball{
	public class TournamentManager : MonoBehaviour {
		public static int CantidadTorneosTemp;
		public static int TorneosDesbloqueados = 1;
		public static bool ActivedPopUp;
	}
}
