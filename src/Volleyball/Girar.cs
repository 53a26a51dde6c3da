/*
 * Each frame, spins one of two transforms about its Y axis while holding the other at
 * AnguloYInicial. SelectLado sets the spin speed and AnguloCero stops it.
 */
using UnityEngine;

namespace Volleyball{
public class Girar : MonoBehaviour {

	private float anguloY;
	public Transform EjeHombre;
	public Transform EjeMujer; 
	public Quaternion AnguloYInicial;
	private string Lado;

	void Update(){
		GirarPj ();
	
	}
		public	void	SelectLado(float	lado){
		anguloY = lado;
	
	}

	public	void	AnguloCero(){
		anguloY = 0;
	}

	/// <summary>
	/// Rotate adds anguloY degrees on every call, so any nonzero value keeps spinning until
	/// AnguloCero runs.
	/// </summary>
	void	GirarPj(){
		if(!customplayer.Genero){
			EjeMujer.rotation = AnguloYInicial;
			EjeHombre.Rotate(0, anguloY, 0);
		}else{
			EjeHombre.rotation = AnguloYInicial;
			EjeMujer.Rotate(0, anguloY, 0);

		}

	}


}
}
