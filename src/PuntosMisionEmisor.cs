/*
 * Adds Punto, 1 by default, to the shared mission points when started.
 */
using UnityEngine;

public class PuntosMisionEmisor : MonoBehaviour {

    public int Punto = 1;
	void Start () {
        PuntosMisionYActivar.PuntosReales += Punto;
	}
	
	void Update () {
		
	}
}
