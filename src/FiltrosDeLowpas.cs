/*
 * Muffles audio at low player health by toggling this object's low-pass filter.
 */
using UnityEngine;
using UnityEngine.Audio;

public class FiltrosDeLowpas : MonoBehaviour {

	private AudioLowPassFilter Filtro;



    /// <summary>
    /// Awake and Start both finish with the filter off and its cutoff at 500 Hz, so Update decides
    /// the first visible state.
    /// </summary>
    void Awake()
    {
        Filtro = GetComponent<AudioLowPassFilter>();

        if (PlayerHealth.HealthActual <= 20)
        {
            Filtro.enabled = true;
        }

        Filtro.enabled = false;

        Filtro.cutoffFrequency = 500;


        Filtro.GetComponent<AudioLowPassFilter>();
       
    }


    void Start () {
		Filtro.enabled = false;



        Filtro.enabled = false;

        Filtro.cutoffFrequency = 500;

        

        Filtro.GetComponent<AudioLowPassFilter>();

    }
	
	void Update () {

        // Health of 20 or below enables the filter, and 21 or above disables it.
        if (PlayerHealth.HealthActual <= 20)
        {
            Filtro.enabled = true;
        }
        if(PlayerHealth.HealthActual >= 21)
        {
            Filtro.enabled = false;
        }
	}
}
