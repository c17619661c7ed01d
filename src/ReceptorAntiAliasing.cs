/*
 * Loads the saved post-effect setting under KeyUltraPC, hands it to Ejecutor each frame and saves
 * it back.
 */
using UnityEngine;

public class ReceptorAntiAliasing : MonoBehaviour {

	public int ValorGrafico;
    public static int Valor;
    public string KeyUltraPC = "KeyUltraPC";

    void Start () {
		// This is taken before the load below, so ValorGrafico holds the saved value only from the
		// first Update.
		ValorGrafico = Valor;

        Valor = PlayerPrefs.GetInt(KeyUltraPC);

	}
	
	
	void Update () {
        ValorGrafico = Valor;
        Ejecutor.Valorando = ValorGrafico;

        PlayerPrefs.SetInt(KeyUltraPC, Valor);
	}
}
