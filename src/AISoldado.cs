/*
 * Drives a soldier's Animator and NavMeshAgent from a forward sight ray and from trigger contacts.
 * Update passes Velocidad to the Corriendo float each frame. When the eye ray meets an object
 * tagged MiTag, it switches to shooting at speed 4. Entering a MiTag2 trigger halts it and makes
 * its box collider solid, and meeting the Player sends it running to the MiTag2 object. Leaving a
 * MiTag object sends it after the Player, and the Player leaving halts it.
 */
using UnityEngine;

public class AISoldado : MonoBehaviour 
{
	private Animator Animador;
	public float DistanciaDeVision = 50f;
	public float DistanciaDeDisparo = 100f;
	public string MiTag = "Aqui va el tag";
	public string MiTag2 = "Seguidor de player por si un bug";
	private NavMeshAgent Nav;
	public float Velocidad = 2f;
	public Transform Ojos;
	public Transform Disparos;
	private Transform Mision;
	private Transform Player;
	public BoxCollider Colider;


	// Use this for initialization
	void Awake () 
	{
		// Both lookups run once, at load. If no active object carries the tag, reading .transform
		// on the null result throws.
		Mision = GameObject.FindGameObjectWithTag (MiTag2).transform;
		Player = GameObject.FindGameObjectWithTag ("Player").transform;
		Nav = GetComponent<NavMeshAgent> ();

	}
	void Start () {
		Animador = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () 
	{
		RaycastHit hit;
		Animador.SetFloat ("Corriendo",Velocidad);
		// The ray starts at Ojos and tests only the first collider within DistanciaDeVision, so
		// anything nearer hides the target. Only the trigger handlers below clear Disparando, not
		// the ray losing sight.
		if ( Physics.Raycast (Ojos.position,Ojos.forward,out hit,DistanciaDeVision)&& hit.collider.tag == MiTag) 
		{
			Animador.SetBool ("Disparando",true);
			Animador.GetBool ("Disparando");
			Nav.speed = 4f;
		}
	}
		void OnTriggerEnter(Collider A)
		{
		if (A.tag == MiTag2) 
				{
					Animador.SetBool ("Normal",true);
					Animador.GetBool ("Normal");
					Animador.SetBool ("Correr",false);
					Animador.GetBool ("Correr");
					Animador.SetBool ("Estar2",false);
					Animador.GetBool ("Estar2");
					Animador.SetBool ("Disparando",false);
					Animador.GetBool ("Disparando");
						Nav.speed = 0f; 
				Colider.size = new Vector3 (1f, 1f, 1f);
				Colider.isTrigger = false;
			}
		if (A.tag == "Player") 
			{
				Animador.SetBool ("Estar2",false);
				Animador.GetBool ("Estar2");
				Animador.SetBool ("Correr",true);
				Animador.GetBool ("Correr");
					Animador.SetBool ("Disparando",false);
					Animador.GetBool ("Disparando");
						// The destination is Mision's position at this moment, so later moves of
						// that object are not followed.
						Nav.SetDestination (Mision.position);
			Nav.speed = 5f;
			}
		}
	void OnTriggerExit(Collider Other)
	{
		if (Other.tag == MiTag) 
		{
			Animador.SetBool ("Correr",true);
			Animador.GetBool ("Correr");
			Animador.SetBool ("Estar2",false);
			Animador.GetBool ("Estar2");
			Animador.SetBool ("Disparando",false);
			Animador.GetBool ("Disparando");
			// This takes a snapshot of the Player's position, and the agent does not track the
			// Player afterwards.
			Nav.SetDestination (Player.position);
			Nav.speed = 5f;
		}

			if (Other.tag == "Player") 
		
			{
				Animador.SetBool ("Correr", false);
				Animador.GetBool ("Correr");
				Animador.SetBool ("Estar2", true);
				Animador.GetBool ("Estar2");
				Animador.SetBool ("Disparando",false);
				Animador.GetBool ("Disparando");
				Nav.speed = 0f;
			}
	}
}
