/*
 * Three values, Grupo1 to Grupo3; cast to int they are 0, 1 and 2.
 */
namespace Volleyball{
	public enum Estadio { Grupo1, Grupo2, Grupo3 }
}
