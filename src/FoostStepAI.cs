using UnityEngine;

/// <summary>
/// Plays Tierra each time a "Terreno" collider enters this trigger.
/// </summary>
public class FoostStepAI : MonoBehaviour 
{
	public AudioSource Source;
	public AudioClip Tierra;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider T)
	{
		if (T.tag == "Terreno") 
		{
			Source.PlayOneShot (Tierra);
		}
	}
}
