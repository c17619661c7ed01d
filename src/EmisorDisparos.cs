/*
 * Adds one to the shared shot total when this object starts.
 */
using UnityEngine;

public class EmisorDisparos : MonoBehaviour {

	void Start () {
        ReceptorDisparos.DisparosRealizadosReales += 1;
    }
	
	void Update () {
		
	}
}
