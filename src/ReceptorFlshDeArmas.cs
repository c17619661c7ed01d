using UnityEngine;

public class ReceptorFlshDeArmas : MonoBehaviour 
{
	public int Valor = 0;
	public static int ValorReal = 0;
	public string KeyFlash = "KeyFlash";
	// Use this for initialization
	void Start () 
	{
		// A missing key reads as 0, so flash starts off on the first run.
		ValorReal = PlayerPrefs.GetInt (KeyFlash);
	}
	
	// Update is called once per frame
	void Update ()
	{
		Valor = ValorReal;
		EjecutorFlashDeArmas.ValorRealContextual = Valor;
		// Written every frame; Unity saves PlayerPrefs to disk on a normal quit.
		PlayerPrefs.SetInt (KeyFlash, ValorReal);
	}
}
