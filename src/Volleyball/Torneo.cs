using UnityEngine;

namespace Volleyball{
	public class Torneo : MonoBehaviour {
		public static string nameTournamentInfo;
		public static int idGrupoInfo;
		public static int idTorneoInfo;
		public static int prizeInfo;
		public static string NameGroupInfo;
		public static int CantidadMatchsInfo;
		public static int EnumTorneos = 1;
	}
}
