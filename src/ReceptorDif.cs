using UnityEngine;

public class ReceptorDif : MonoBehaviour 
{
	public int Estado;
	public static int EstadoReal;

	// Use this for initialization
	void Awake () 
	{
		DontDestroyOnLoad (gameObject);
	}
	
	void Start () 
	{
		// Starts at 1 until a difficulty is chosen; a receptor started on a later scene load keeps
		// the choice. DontDestroyOnLoad keeps the object across scene loads.
		if (EstadoReal == 0)
			EstadoReal = 1;
	}

	void Update () 
	{
		Estado = EstadoReal;
	}
}
