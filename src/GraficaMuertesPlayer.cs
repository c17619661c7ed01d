/*
 * Shows the player death count on a Text and saves it under KeyPlayerDead each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GraficaMuertesPlayer : MonoBehaviour {

    public Text Conteo;
    public int Conteos;
    public string KeyPlayerDead = "KeyPlayerDead";

	void Start () {

        Conteos = ReceptorDeMuertesPlayer.MuertesPlayerReales;


        Conteo.text = "You have died: " + Conteos.ToString();
        // This is read after the text is set, so only Conteos holds the saved value, until Update
        // replaces it.
        Conteos = PlayerPrefs.GetInt(KeyPlayerDead);


    }
	

	void Update () {

        Conteos = ReceptorDeMuertesPlayer.MuertesPlayerReales;

        Conteo.text = "You have died: " + Conteos.ToString();

        PlayerPrefs.SetInt(KeyPlayerDead, Conteos);
	}
}
