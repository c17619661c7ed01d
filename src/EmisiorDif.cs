using UnityEngine;

public class EmisiorDif : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Difficulty buttons: 1 is Normal, 2 Hard, 3 ImPro. ReceptorDif.EstadoReal holds the choice.
	/// </summary>
	public void Normal(){ReceptorDif.EstadoReal = 1;}
	public void Hard(){ReceptorDif.EstadoReal = 2;}
	public void ImPro(){ReceptorDif.EstadoReal = 3;}
}
