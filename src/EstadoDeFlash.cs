/*
 * Mirrors the shared static ReceptorFlshDeArmas.ValorReal into a Toggle at Awake, Start, OnEnable
 * and every frame. A value of 1 turns it on, and 0 turns it off. Any other value leaves the Toggle
 * as it is. Because Update rewrites the Toggle, a user click persists only when something updates
 * ValorReal first.
 */
using UnityEngine;
using UnityEngine.UI;

public class EstadoDeFlash : MonoBehaviour 
{
	public Toggle TogleFlash;
	public int Numerable = 0;
	// Use this for initialization

	void Awake()
	{
		Numerable = ReceptorFlshDeArmas.ValorReal;
		if (ReceptorFlshDeArmas.ValorReal == 1) 
		{
			TogleFlash.isOn = true;
		}
		if (ReceptorFlshDeArmas.ValorReal == 0) 
		{
			TogleFlash.isOn = false;
		}
	}
	void Start () 
	{
		Numerable = ReceptorFlshDeArmas.ValorReal;
		if (ReceptorFlshDeArmas.ValorReal == 1) 
		{
			TogleFlash.isOn = true;
		}
		if (ReceptorFlshDeArmas.ValorReal == 0) 
		{
			TogleFlash.isOn = false;
		}
	}
	void OnEnable()
	{
		Numerable = ReceptorFlshDeArmas.ValorReal;
		if (ReceptorFlshDeArmas.ValorReal == 1) 
		{
			TogleFlash.isOn = true;
		}
		if (ReceptorFlshDeArmas.ValorReal == 0) 
		{
			TogleFlash.isOn = false;
		}
	}
	void Update () 
	{
		Numerable = ReceptorFlshDeArmas.ValorReal;
		if (ReceptorFlshDeArmas.ValorReal == 1) 
		{
			TogleFlash.isOn = true;
		}
		if (ReceptorFlshDeArmas.ValorReal == 0) 
		{
			TogleFlash.isOn = false;
		}
	}
}
