using UnityEngine;

public class EffectComplement : MonoBehaviour 
{
	public GameObject Effect;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The first trigger contact of any kind destroys Effect.
	/// </summary>
	void OnTriggerEnter()
	{
		Destroy (Effect);
	}
}
