using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Switches a low-pass filter on this object by the static PlayerHealth.HealthActual: on at 20 or
/// below, off at 21 and above.
/// </summary>
public class FiltrosDeLowpas : MonoBehaviour {

	private AudioLowPassFilter Arreglo;



    void Awake()
    {
        Arreglo = GetComponent<AudioLowPassFilter>();

        if (PlayerHealth.HealthActual <= 20)
        {
            Arreglo.enabled = true;
        }

        // This runs after the health check, so the filter always leaves Awake disabled; Update
        // sets the real state from the first frame on.
        Arreglo.enabled = false;

        // The cutoff is fixed at 500 Hz and only applies while the filter is enabled.
        Arreglo.cutoffFrequency = 500;


        Arreglo.GetComponent<AudioLowPassFilter>();
       
    }


    void Start () {
		Arreglo.enabled = false;



        Arreglo.enabled = false;

        Arreglo.cutoffFrequency = 500;

        

        Arreglo.GetComponent<AudioLowPassFilter>();

    }
	
	void Update () {

        if (PlayerHealth.HealthActual <= 20)
        {
            Arreglo.enabled = true;
        }
        if(PlayerHealth.HealthActual >= 21)
        {
            Arreglo.enabled = false;
        }
	}
}
