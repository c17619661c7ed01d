using UnityEngine;

/// <summary>
/// Empty component; none of its lifecycle methods do anything.
/// </summary>
public class ActualizarDamageZombie : MonoBehaviour 
{
	// Use this for initialization
	void Awake () {
	
	}
	
	void Start () {
	
	}
	void Update () {
	
	}
}
