/*
 * Encender switches the flashlight on or off to match the toggle's current state each time it is
 * called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Linterna : MonoBehaviour {

	public Light FlahsLight;
	public Toggle Togle;

	void Start () {
		

	}


	void Update () {
		
	}

	public void Encender()
	{
		if(Togle.isOn)
		{
			FlahsLight.enabled = true;
		}

		if(!Togle.isOn)
		{
			FlahsLight.enabled = false;
		}
	}
}
