using UnityEngine;

/// <summary>
/// On touching "Terreno", spawns Particula at this object's pose and plays Clip. Needs an
/// AudioSource on the same object.
/// </summary>
public class InstanciaEnColision : MonoBehaviour 
{
	public GameObject Particula;
	private AudioSource Source;
	public AudioClip Clip;

	void Awake()
	{
		Source = GetComponent<AudioSource> ();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Terreno") 
		{
			Instantiate(Particula,transform.position,transform.rotation);
			Source.PlayOneShot (Clip);
		}
	}
}
