using UnityEngine;

public class AlDestruirObjetivos : MonoBehaviour 
{
	public GameObject[] Objetivos;
	public GameObject ObjetoActivado;
	public GameObject Trigger;
	public GameObject[] Colliders;
	public GameObject[] Indicadores;
	public GameObject ObjetivoAntiguo;
	void Start () 
	{
	
	}
	
	void Update () 
	{
		// Samples random entries every frame. Once a sampled objective is destroyed, the next
		// stage turns on. Every array needs at least one element.
		int Indicadors = Random.Range (0, Indicadores.Length);
		int a = Random.Range (0, Objetivos.Length);
		int d = Random.Range (0, Colliders.Length);
		if (Objetivos [a] == null) 
		{
			ObjetoActivado.SetActive(true);
			Trigger.SetActive(true);
			// Runs again on every frame where the condition holds.
			Destroy(Colliders[d]);
			Indicadores[Indicadors].SetActive(true);
			ObjetivoAntiguo.SetActive(false);
		}
	}
}
