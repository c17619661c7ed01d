/*
 * Shows the grenade count on a Text, copying the shared ReceptorGranadas total and saving it under
 * KeyGranadasReceptoras each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GraficaGranadas : MonoBehaviour {

    public Text TextGranadasUsadas;
    public int GranadasUsadas;
    public string KeyGranadasReceptoras = "KeyGranadasReceptoras";

	void Start () {
        GranadasUsadas = ReceptorGranadas.GranadasUsadasReales;

        // This replaces the read above, so before the first Update the text shows the saved value,
        // or 0 if the key is absent.
        GranadasUsadas = PlayerPrefs.GetInt(KeyGranadasReceptoras);

        TextGranadasUsadas.text = "Granades Used: " + GranadasUsadas.ToString();
    }
	

	void Update () {
        
        GranadasUsadas = ReceptorGranadas.GranadasUsadasReales;

        PlayerPrefs.SetInt(KeyGranadasReceptoras, GranadasUsadas);

        TextGranadasUsadas.text = "Granades Used: " + GranadasUsadas.ToString();

        
    }
}
