/*
 * Moves an enemy toward the object tagged E1 and shoots whatever tagged E2 is in front of its
 * rifle. Each frame it re-finds E1, turns Vision toward it, sets the agent's path there, and picks
 * walking or running from the Vision ray. Shots share the SiguienteDisparo cooldown and damage any
 * of the known health components on the hit object.
 */
using UnityEngine;

public class EnemigoShooter : MonoBehaviour 
{
	public Animator Anim;
	public NavMeshAgent Agent;
	private Transform Player;
	public float DistanciaVision;
	public Transform Vision;
	public Transform Rifle;
	public GameObject Sangre;
	public AudioSource Source;
	public AudioClip Clip;
	public ParticleSystem Fuego;
	/// <summary>
	/// This starts at 0, so the first shot can fire as soon as a target is in line.
	/// </summary>
	private float SiguienteDisparo;
	public string E1;
	public string E2;

	public float Damages = 10f;
	public float DamagePlayer = 5f;
	public float Distancia= 100f;
	public float Cadencia = 10f;
	public float Force = 500f;
	public GameObject Efecto;

	void Awake()
	{
		// This runs once at load. If no object carries the E1 tag, it throws.
		Player = GameObject.FindWithTag (E1).transform;

	}
	// Use this for initialization
	void Start () 
	{
		Anim.SetBool ("Idle", false);
		Anim.SetBool ("Walk", false);
		Agent.speed = 4f;
		Anim.SetBool ("Run", true);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// With no E1 object left it stands idle.
		GameObject Objetivo = GameObject.FindWithTag (E1);
		if (Objetivo == null) 
		{
			Agent.speed = 0f;
			Anim.SetBool ("Walk", false);
			Anim.SetBool ("Idle", true);
			Anim.SetBool ("IdleAim",false);
			Anim.SetBool ("WalkBack",false);
			Anim.SetBool ("Run",false);
			return;
		}	
		Vision.LookAt (Objetivo.transform);
		Player = Objetivo.transform;
		Debug.DrawRay (Vision.position, Vision.forward * DistanciaVision, Color.red, 0.1f);
		Agent.SetDestination (Player.position);

				RaycastHit Raycast; 
				// Both tests below set the same flags and speed, and the E2 test runs second, so
				// its branch decides the frame's result. A hit on E2 gives walk at 2, and any
				// other hit gives run at 4. With no hit, Start's or the last frame's state stays.
				if (Physics.Raycast (Vision.position, Vision.forward, out Raycast, DistanciaVision))
				{
			if (Raycast.collider.tag == E1) 
					{
							Anim.SetBool ("Idle", false);
							Anim.SetBool ("Walk", true);
					Anim.SetBool ("IdleAim",false);
					Anim.SetBool ("Run",false);
							Agent.speed = 2f;
					}
			else 
					{
							Anim.SetBool ("Idle", false);
				Anim.SetBool ("Walk", false);
				Anim.SetBool ("IdleAim",false);
				Anim.SetBool ("Run",true);
							Agent.speed = 4f;
					}
			if (Raycast.collider.tag == E2) 
			{
				Anim.SetBool ("Idle", false);
				Anim.SetBool ("Walk", true);
				Anim.SetBool ("IdleAim",false);
				Anim.SetBool ("Run",false);
				Agent.speed = 2f;
			}
			else 
			{
				Anim.SetBool ("Idle", false);
				Anim.SetBool ("Walk", false);
				Anim.SetBool ("IdleAim",false);
				Anim.SetBool ("Run",true);
				Agent.speed = 4f;
			}
				
				}
		RaycastHit Hit; 
		// The shot needs all three conditions: the rifle ray hits within Distancia, the first
		// collider is tagged E2, and the cooldown has ended.
		if (Physics.Raycast (Rifle.position, Rifle.forward, out Hit, Distancia) && Hit.collider.tag == E2 &&Time.time >= SiguienteDisparo) 
			{
				// The cooldown is 1/Cadencia seconds. Cadencia 10 allows one shot every 0.1 s, and
				// Cadencia 0 divides to infinity and stops shooting.
				SiguienteDisparo = Time.time + 1f / Cadencia;
				Debug.DrawRay (Rifle.position, Rifle.forward * Distancia, Color.yellow, 0.1f);
				// The blood effect is oriented by the surface normal so it faces outward from the
				// hit point.
				Instantiate (Sangre, Hit.point, Quaternion.LookRotation (Hit.normal));
			AIZ Zombie = Hit.transform.GetComponent<AIZ>();
			Regenerador REGE = Hit.transform.GetComponent<Regenerador>();
			                if (Zombie != null)
			{
				Zombie.TakeDamage(Damages);
			}
			// Every component found on the hit transform takes damage, so one object can take
			// damage through several of them. Only the player's component uses DamagePlayer
			// instead of Damages.
			HealthAI Health = Hit.transform.GetComponent<HealthAI>();
			if (Health != null)
			{
				Health.Damage(Damages);
			}
			if (REGE != null)
			{
				REGE.TakDamage(Damages);
			}
			PlayerHealth Jugador = Hit.transform.GetComponent<PlayerHealth>();
			if (Jugador != null)
			{
				Jugador.TakeDamage(DamagePlayer);
			}
			if (Hit.rigidbody != null)
			{
				// The push goes into the surface, opposite its normal, scaled by Force.
				Hit.rigidbody.AddForce(-Hit.normal * Force);
			}
				Source.PlayOneShot (Clip);
				Fuego.Play ();
			Instantiate (Efecto, Rifle.position, Rifle.rotation);
			}
		// Applies only when this enemy is itself tagged E2 and its ray hits something. It shares
		// SiguienteDisparo with the block above, so both paths together keep to the Cadencia rate.
		if (Hit.collider != null && Hit.distance <= 50f && this.tag == E2 && Time.time >= SiguienteDisparo) 
		{
			SiguienteDisparo = Time.time + 1f / Cadencia;
			Debug.DrawRay (Rifle.position, Rifle.forward * Distancia, Color.yellow, 0.1f);
			Instantiate (Sangre, Hit.point, Quaternion.LookRotation (Hit.normal));
			AIZ Zombie = Hit.transform.GetComponent<AIZ>();
			if (Zombie != null)
			{
				Zombie.TakeDamage(Damages);
			}
			if (Hit.rigidbody != null)
			{
				Hit.rigidbody.AddForce(-Hit.normal * Force);
			}
			Source.PlayOneShot (Clip);
			Fuego.Play ();
			Instantiate (Efecto, Rifle.position, Rifle.rotation);
		}
		// Near the end of the path it looks up E1 again, and that throws if E1 has gone since the
		// frame's start.
		if (Agent.remainingDistance < 0.5f) 
			{
				Vision.LookAt (GameObject.FindGameObjectWithTag (E1).transform);
				Player = GameObject.FindWithTag (E1).transform;
			}
	}
}
