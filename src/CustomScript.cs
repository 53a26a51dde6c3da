/*
 * Button handlers that set or clear the shared custom flag in StaticsVars.
 */
using UnityEngine;

public class CustomScript : MonoBehaviour {

	public void ActiveCustom()
	{
		Volleyball.StaticsVars.custom = true;
	}
	
	public void DeactiveCustom()
	{
		Volleyball.StaticsVars.custom = false;
	}

}
