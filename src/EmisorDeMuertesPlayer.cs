/*
 * Adds one to the shared player death total when this object starts.
 */
using UnityEngine;

public class EmisorDeMuertesPlayer : MonoBehaviour {

	

	void Start () {
        ReceptorDeMuertesPlayer.MuertesPlayerReales += 1;
	}
	
	void Update () {
		
	}
}
