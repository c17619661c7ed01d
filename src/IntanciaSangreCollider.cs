using UnityEngine;

public class IntanciaSangreCollider : MonoBehaviour {
    public GameObject Blood;
    public Transform Hand;
    public AudioSource Source;
    public AudioClip Clip;

    public string Tags;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter(Collider Z)
    {
        // Tags is set per instance in the Inspector, so one script serves any tagged target.
        if(Z.tag == Tags)
        {
            // The blood effect spawns at Hand, not at the contact point of the collider.
            Instantiate(Blood, Hand.position, Hand.rotation);
            Source.PlayOneShot(Clip);
        }
    }

}
