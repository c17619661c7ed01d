/*
 * Each frame turns Target to face the first object found with tag Tags and draws a green debug ray
 * along Target's forward.
 */
using UnityEngine;

public class Torreta : MonoBehaviour {

    public string Tags;
    public Transform Target;
    public float Distancia = 100f;
	// Use this for initialization
	void Awake () {
		
	}
	
	void Start () {
		
	}

    void Update()
    {
        Debug.DrawRay(Target.position, Target.forward * Distancia, Color.green, 0.1f);
        Target.LookAt(GameObject.FindWithTag(Tags).transform);
    }
}
