/*
 * Turns an audio low-pass filter on at low player health and off at high health, checking once at
 * load and then every frame.
 */
using UnityEngine;

public class ArregloPlayerHealth : MonoBehaviour 
{
	public AudioLowPassFilter Filtro;
	public float HealthMinimo = 20f;
	public float HealthMaximo = 21f;
	// Use this for initialization
	void Awake () 
	{
		// The thresholds form a gap: with 20 and 21, a health of 20.5 changes nothing, so the
		// filter keeps its last state.
		if (PlayerHealth.HealthActual <= HealthMinimo) 
		{
			Filtro.enabled = true;
		}
		if (PlayerHealth.HealthActual >= HealthMaximo) 
		{
			Filtro.enabled = false;
		}
	}
	
	void Start () 
	{
	}
	void Update () 
	{
		if (PlayerHealth.HealthActual <= HealthMinimo) 
		{
			Filtro.enabled = true;
		}
		if (PlayerHealth.HealthActual >= HealthMaximo) 
		{
			Filtro.enabled = false;
		}
	}
}
