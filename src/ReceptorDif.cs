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
		// Resets to 1 when this object starts. DontDestroyOnLoad keeps the object across scene
		// loads.
		EstadoReal = 1;
	}

	void Update () 
	{
		Estado = EstadoReal;
	}
}
