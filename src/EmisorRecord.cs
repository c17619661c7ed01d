/*
 * Adds one to the shared kill record when this object starts.
 */
using UnityEngine;

public class EmisorRecord : MonoBehaviour {

    public int Valor = 1;

	void Start () {
        ReceptorRecord.RecordReal += 1;
	}
	
	void Update () {
		
	}
}
