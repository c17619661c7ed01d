/*
 * Shows the shot count on a Text and saves it under KeyDis each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GraficaDisparos : MonoBehaviour {

    public Text DisparosText;
    public int GraficandoDisparos;
    public string KeyDis = "KeyDis";

	void Start ()
    {
        GraficandoDisparos = ReceptorDisparos.DisparosRealizadosReales;
        // This read replaces the one above, so the first display shows the saved KeyDis value, or
        // 0 if none exists.
        GraficandoDisparos = PlayerPrefs.GetInt(KeyDis);

        
		DisparosText.text = "Shots Made: " + GraficandoDisparos.ToString();
	}
	
	void Update () {
        
        GraficandoDisparos = ReceptorDisparos.DisparosRealizadosReales;
        DisparosText.text = "Shots Made: " + GraficandoDisparos.ToString();

        PlayerPrefs.SetInt(KeyDis, GraficandoDisparos);
	}
}
