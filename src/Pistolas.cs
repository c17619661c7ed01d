/*
 * Fires from a randomly chosen muzzle in Origen: Shoot plays the shot, spawns Efecto, raycasts up
 * to Distancia and leaves a Terreno mark on terrain hits, then blocks further shots until the
 * Cadencias coroutine restores Estado.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pistolas : MonoBehaviour {

    public Transform[] Origen;
    public AudioSource source;
    public AudioClip Clip;
    public GameObject Terreno;
    public GameObject Efecto;
    public bool Estado;
    public float Distancia = 500f;
    public float Cadencia = 1f;
    
	// Use this for initialization
	void Start () {
        Estado = true;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    public void Shoot()
    {
        if (Estado == true)
        {
            // Random.Range with ints excludes the upper bound, so a runs from 0 to Origen.Length -
            // 1.
            int a = Random.Range(0, Origen.Length);

            source.PlayOneShot(Clip);
            Estado = false;
            StartCoroutine(Cadencias());
            Instantiate(Efecto, Origen[a].position, Origen[a].rotation);
            RaycastHit Rayo;
            if (Physics.Raycast(Origen[a].position, Origen[a].forward, out Rayo, Distancia))
            {
                if (Rayo.collider.tag == "Terreno")
                {
                    Instantiate(Terreno, Rayo.point, Quaternion.LookRotation(Rayo.normal));

                }
            }
        }
        
    }

    IEnumerator Cadencias()
    {
        // Cadencia is seconds between shots here, not shots per second.
        yield return new WaitForSeconds(Cadencia);
        Estado = true;
    }
}
