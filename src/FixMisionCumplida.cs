using UnityEngine;

/// <summary>
/// Keeps time at half speed for as long as Mision is active; nothing here sets it back.
/// </summary>
public class FixMisionCumplida : MonoBehaviour {
    public GameObject Mision;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Mision.activeInHierarchy == true)
        {
            Time.timeScale = 0.5f;
        }
	}
}
