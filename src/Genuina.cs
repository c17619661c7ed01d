/*
 * Checks Application.genuine at load, then either removes two objects and forces a 180×120
 * fullscreen, or activates both objects.
 */
using UnityEngine;

public class Genuina : MonoBehaviour 
{
	public GameObject LoadingLevel;
	public GameObject Scripts;

	void Awake () 
	{
		if (!Application.genuine) 
		{
			Destroy (LoadingLevel);
			Destroy (Scripts);
			Screen.SetResolution (180, 120, true);
		}

		if (Application.genuine)
		{
			LoadingLevel.SetActive(true);
			Scripts.SetActive (true);
		}
	}
}
