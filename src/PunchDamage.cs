/*
 * Each frame casts a short ray from Ray. Hits on objects tagged Sangre spawn blood, play a sound,
 * damage an AIZ component if present and push any rigidbody.
 */
using UnityEngine;

public class PunchDamage : MonoBehaviour {

	public Transform Ray;

	public float DistanciaMax = 1f;
	public float DistanciaMin = 0.1f;

	public float Damage = 50;
	public float Force = 500f;

	private AudioSource Source;

	public AudioClip Body;

	public GameObject Sangre;



	void Awake()
	{
		Source = GetComponent<AudioSource>();
	}

	void Start () {
		
	}


	void Update () {

		Debug.DrawRay(Ray.position, Ray.forward * DistanciaMin, Color.green, 0.1f);

		RaycastHit Hit;

		// Damage repeats on every frame the ray keeps hitting, not once per punch.
		if(Physics.Raycast(Ray.position,Ray.forward,out Hit, DistanciaMin))
		{
			if(Hit.collider.tag == "Sangre")
			{
				Instantiate(Sangre,Hit.point, Quaternion.LookRotation(Hit.normal));

				Source.PlayOneShot(Body);
				AIZ enemy = Hit.transform.GetComponent<AIZ>();
				if(enemy != null)
				{
					enemy.TakeDamage(Damage);
				}

				if(Hit.rigidbody != null)
				{
					Hit.rigidbody.AddForce(-transform.forward * Force);
				}


			}
		}
		
	}

	public void Golpe()
	{
		// Golpe and No must be called in pairs. With the defaults, the reach goes from 0.1 to 1.1
		// and back, while two Golpe calls leave it at 2.1.
		DistanciaMin += DistanciaMax;
	}

	public void No ()
	{
		DistanciaMin -= DistanciaMax;
	}
}
