/*
 * Enables an AutoMoveAndRotate only while an object with the Tags tag sits close in front of Ojos.
 */
using UnityEngine;
using UnityStandardAssets.Utility;

public class AutoIntel : MonoBehaviour 
{
	public Transform Ojos;
	public string Tags;
	public float DistanciaMaxima = 4f;
	public float DistanciaMinima = 2f;
	public AutoMoveAndRotate Auto;
	void Update () 
	{
		Debug.DrawRay (Ojos.position, Ojos.forward * DistanciaMaxima, Color.cyan, 0.1f);
		RaycastHit Hit; 
		// With minimum 2 and maximum 4, a tagged hit at 1.5 enables it, and one at 3 disables it.
		// Any other hit also disables it. No hit within 4 leaves it unchanged.
		if (Physics.Raycast (Ojos.position, Ojos.forward, out Hit,DistanciaMaxima)) 
		{
			if (Hit.collider.tag == Tags&&Hit.distance <= DistanciaMinima) 
			{
				Auto.enabled = true;
			} 
			else 
			{
				Auto.enabled = false;
			}
			if (Hit.collider.tag == Tags&&Hit.distance >= DistanciaMaxima) 
			{
				Auto.enabled = false;
			} 

		}
	}
}
