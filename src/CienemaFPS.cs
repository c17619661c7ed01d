using UnityEngine;
using System.Collections;

public class CienemaFPS : MonoBehaviour 
{
	public Camera Fps;
	public Camera Camera;
	public float Tiempo = 10f;
	// Use this for initialization
	void Start () 
	{
		// WaitForSeconds uses scaled time: with Tiempo 10 and timeScale 0.2, the switch comes
		// after 50 real seconds.
		StartCoroutine (Cambio ());
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	IEnumerator Cambio()
	{
		yield return new WaitForSeconds (Tiempo);
		Fps.enabled = true;
		Camera.enabled = false;
	}
}
