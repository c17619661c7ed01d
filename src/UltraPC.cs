/*
 * Mirrors the static ReceptorAntiAliasing.Valor into a Toggle at Awake, OnEnable, Start and every
 * frame. A value of 1 sets it on, and 0 sets it off. Any other value leaves the Toggle untouched.
 * Since Update overwrites the Toggle each frame, the displayed state always follows that shared
 * value rather than the user's last click.
 */
using UnityEngine;
using UnityEngine.UI;

public class UltraPC : MonoBehaviour 
{
	public Toggle TogleUltraPC;
	public int Numerable = 0;
	// Use this for initialization
	void Awake()
	{
		Numerable = ReceptorAntiAliasing.Valor;
		if (ReceptorAntiAliasing.Valor == 1) 
		{
			TogleUltraPC.isOn = true;
		}
		if (ReceptorAntiAliasing.Valor == 0) 
		{
			TogleUltraPC.isOn = false;
		}
	}
	void OnEnable()
	{
		Numerable = ReceptorAntiAliasing.Valor;
		if (ReceptorAntiAliasing.Valor == 1) 
		{
			TogleUltraPC.isOn = true;
		}
		if (ReceptorAntiAliasing.Valor == 0) 
		{
			TogleUltraPC.isOn = false;
		}
	}
	void Start () 
	{
		Numerable = ReceptorAntiAliasing.Valor;
		if (ReceptorAntiAliasing.Valor == 1) 
		{
			TogleUltraPC.isOn = true;
		}
		if (ReceptorAntiAliasing.Valor == 0) 
		{
			TogleUltraPC.isOn = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		Numerable = ReceptorAntiAliasing.Valor;
		if (ReceptorAntiAliasing.Valor == 1)
		{
			TogleUltraPC.isOn = true;
		}
		if (ReceptorAntiAliasing.Valor == 0) 
		{
			TogleUltraPC.isOn = false;
		}
	}
}
