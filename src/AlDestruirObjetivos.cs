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
		// Once every objective is destroyed, the next stage turns on, every collider goes and every
		// indicator shows.
		if (System.Array.TrueForAll (Objetivos, o => o == null)) 
		{
			ObjetoActivado.SetActive(true);
			Trigger.SetActive(true);
			// Runs again on every frame where the condition holds.
			foreach (GameObject Col in Colliders) Destroy(Col);
			foreach (GameObject Indicador in Indicadores) Indicador.SetActive(true);
			ObjetivoAntiguo.SetActive(false);
		}
	}
}
