using UnityEngine;

public class AlDestruirSimple : MonoBehaviour 
{
	public GameObject ObjetoQueSeDestrulle;
	public GameObject ObjetivoAntiguo;
	public GameObject ObjetivoActualizado;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
		// Unity's == treats destroyed objects as null, so this runs on every frame after the
		// destruction.
		if (ObjetoQueSeDestrulle == null) 
		{
			ObjetivoAntiguo.SetActive(false);
			ObjetivoActualizado.SetActive(true);
		}
	}
}
