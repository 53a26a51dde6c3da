/*
 * Copies the player's four skill values, the boss flag and the tournament and group ids into
 * static fields when this component starts, so any later scene can read them from StaticsVars. The
 * copy happens once, in Start, so values changed at the source afterwards are not seen here.
 */
using UnityEngine;

namespace Volleyball
{
	public class StaticsVars : MonoBehaviour {

		/// <summary>
		/// Static stadium choice and texture, shared by every scene; nothing in this class assigns
		/// them.
		/// </summary>
		public static TexturaEstadio TexturaEstadioStat;
		public static Estadio EstadioStat;
		public static bool custom = false;

    
		public static int _Attack;
		public static int _Defense;
		public static int _Speed;
		public static int _Serve;
	
		public static int _idTorneo;
		public static int _IdGrupo;

		public static bool _BossAct;
	
		// Use this for initialization
		void Start () {
			LoadSkillInGame ();

		}

		void SeleccionEstadio(){
			switch (StaticsVars.EstadioStat) {

			case Estadio.Grupo1:

                    break;

            case Estadio.Grupo2:

                break;

            case Estadio.Grupo3:



                    break;

            }
		}

		//se carga al iniciar para despues pasar la partida
        void LoadSkillInGame()
        {
            // Values are read from GameManager, InfoTournament and Torneo at this moment, so those
            // must already be set before this object starts.
            _Attack = GameManager.Attack;
            _Defense = GameManager.Defense;
            _Speed = GameManager.Speed;
            _Serve = GameManager.Serve;

            _BossAct = InfoTournament.BossAct;

			_IdGrupo = Torneo.idGrupoInfo;
			_idTorneo = Torneo.idTorneoInfo;

        }
	
		// Update is called once per frame
		void Update () {
	
		}
    }
}
