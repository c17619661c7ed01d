/*
 * Pausado and Continuar swap the PAD and menu canvases and stop or resume time.
 */
using UnityEngine;

public class Pausa : MonoBehaviour {

	public Canvas PAD;

	public Canvas Menu;


	void Start () {
		
		
	}
	

	void Update () {

		// Keeps time stopped on each frame while PAD is hidden.
		if(!PAD.enabled)
		{
			Time.timeScale = 0;
		}
		
	}

	public void Pausado()
	{
		PAD.enabled = false;
		Menu.enabled = true;
		Time.timeScale = 0;
	}

	public void Continuar()
	{
		PAD.enabled = true;
		Menu.enabled = false;
		Time.timeScale = 1;
	}
}
