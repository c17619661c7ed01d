using UnityEngine;

public class EjemploDeArma : MonoBehaviour {
	private Animator Animador;
	// Use this for initialization
	void Start () {
		Animador = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		//Eventos de disparo....
		if (Input.GetButton ("Fire1")) 
		{
			Animador.SetBool("Fire",true);
			Animador.SetBool ("Idle", false);
			Animador.SetBool ("Reload", false);
		}
		else
		{
			Animador.SetBool ("Fire", false);
			Animador.SetBool ("Idle", true);
			Animador.SetBool ("Reload", false);
		}
		
		//evemtos de recarga....
		if (Input.GetKey (KeyCode.R)) 
		{
			Animador.SetBool("Fire",false);
			Animador.SetBool ("Idle", false);
			Animador.SetBool ("Reload", true);
		}
	}
}
