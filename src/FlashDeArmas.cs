/*
 * HabilitarFlash copies the Toggle into the shared static as 1 or 0. ReceptorFlshDeArmas then
 * saves it and passes it on.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlashDeArmas : MonoBehaviour 
{
	public Toggle FlashTogle;
	public int Valor = 0;
	public void HabilitarFlash()
	{
		if (FlashTogle.isOn == true) 
		{
			ReceptorFlshDeArmas.ValorReal = 1;
		}
		if (FlashTogle.isOn == false) 
		{
			ReceptorFlshDeArmas.ValorReal = 0;
		}
	}
}
