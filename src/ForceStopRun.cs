/*
 * Stops an AutoMoveAndRotate-driven runner for good when its forward ray meets anything within
 * Distancia.
 */
using UnityEngine;
using UnityStandardAssets.Utility;

public class ForceStopRun : MonoBehaviour 
{
	public AutoMoveAndRotate Move;
	public Animator Anim;
	public Transform Medicion;
	public GameObject AudioRun;
	public float Distancia = 2f;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
		Debug.DrawRay (Medicion.position, Medicion.forward * Distancia, Color.cyan, 0.1f);
		RaycastHit Hit; 
		// Any collider counts, whatever its tag. Nothing in this class re-enables the mover, the
		// run audio or the Run flag afterwards.
		if (Physics.Raycast (Medicion.position, Medicion.forward, out Hit, Distancia)&&Hit.distance <= Distancia ) 
		{
				Move.enabled = false;
			AudioRun.SetActive(false);
		     Anim.SetBool ("Run",false);
		}
	}
}
