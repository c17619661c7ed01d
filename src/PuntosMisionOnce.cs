/*
 * Moves to the next mission step once enough of the two targets, Objetivo1 and Objetivo2, have
 * been destroyed. It then shows the indicator, the new objective and the trigger, and hides the
 * old objective.
 */
using UnityEngine;

public class PuntosMisionOnce : MonoBehaviour {

    public int Puntos;
    public int PuntosMaximos;

    public GameObject Indicador;
    public GameObject Objetivo;
    public GameObject ObjetivoAntiguo;

    public GameObject Trigger;

    public GameObject Objetivo1;
    public GameObject Objetivo2;




	void Start () {
		
	}
	
	void Update () {
        
        // Each destroyed target counts one point, counted afresh on every frame.
        Puntos = 0;
        // Destroyed Unity objects compare equal to null, which is what marks a target as done.
        if(Objetivo1 == null)
        {
            Puntos++;
        }

        if(Objetivo2 == null)
        {
            Puntos++;
        }

        if(Puntos >= PuntosMaximos)
        {
            Indicador.SetActive(true);
            Objetivo.SetActive(true);
            ObjetivoAntiguo.SetActive(false);
            Trigger.SetActive(true);
        }
	}
}
