/*
 * Writes the shared kill record into the Read text once, during Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class EstadisticaZ : MonoBehaviour {

    public Text Read;


	void Awake () {

        Read.text = "Total Zombie Killed: " + ReceptorRecord.RecordReal.ToString();
    }
	
	void Start () {
		
		
	}


	void Update () {
		
	}
}
