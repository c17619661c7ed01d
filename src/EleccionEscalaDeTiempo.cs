using UnityEngine;

public class EleccionEscalaDeTiempo : MonoBehaviour 
{
	public float Escala = 0.2f;
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = Escala;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Set again every frame, so edits to Escala take effect at once and override other
		// scripts.
		Time.timeScale = Escala;
	}
}
