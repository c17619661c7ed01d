/*
 * Adds one to the shared grenade total when this object starts.
 */
using UnityEngine;

public class EmisorGranadas : MonoBehaviour {

	void Start () {
        ReceptorGranadas.GranadasUsadasReales += 1;
	}
	
	void Update () {
		
	}
}
