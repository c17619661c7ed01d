/*
 * Every frame, switches the Bloom and vignette effects on or off from the shared Valorando setting
 * that ReceptorAntiAliasing fills.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class Ejecutor : MonoBehaviour {

    public BloomAndFlares Bloom;

    public VignetteAndChromaticAberration vignette;

    public int ValorGraficado;

    public static int Valorando;


	void Start () {

        ValorGraficado = Valorando;

	}
	

	void Update ()
    {
        ValorGraficado = Valorando;

        // Values of 1 or more enable both effects and 0 or less disable both, so every int value
        // sets one state.
        if(ValorGraficado >= 1)
        {
            Bloom.enabled = true;
            vignette.enabled = true;
        }

        if(ValorGraficado <= 0)
        {
            Bloom.enabled = false;
            vignette.enabled = false;
        }


	}
}
