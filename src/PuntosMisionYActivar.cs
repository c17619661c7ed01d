/*
 * Shows the next mission step once the shared PuntosReales, fed by PuntosMisionEmisor, reaches
 * PuntosMaximos. The activation repeats every frame after that.
 */
using UnityEngine;

public class PuntosMisionYActivar : MonoBehaviour {

    public int Puntos;
    public int PuntosMaximos;

    public static int PuntosReales;

    public GameObject Indicador;
    public GameObject Objetivo;
    public GameObject ObjetivoAntiguo;

    public GameObject Trigger;




	void Start () {
		
	}
	
	void Update () {
        
        // Puntos only mirrors the static; the check below reads the static directly.
        Puntos = PuntosReales;


        if(PuntosReales >= PuntosMaximos)
        {
            Indicador.SetActive(true);
            Objetivo.SetActive(true);
            ObjetivoAntiguo.SetActive(false);
            Trigger.SetActive(true);
        }
	}
}
