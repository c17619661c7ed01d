/*
 * Runs the player's HUD actions: run, stop, aim, punch and explosion reactions, each driving the
 * Animator, the auto-move script, the run sound object and the aim toggle. Every action sets all
 * six animator bools with exactly one of them true, so the controller sees a single active state.
 * Update ties the aim toggle to a second fire button and to mouse sensitivity, and an explosion
 * trigger starts a timed return to idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.Utility;

public class HUDAnim : MonoBehaviour {

	public Animator Anim;

	public AutoMoveAndRotate AutoRun;

	public GameObject RunSound;

	public Toggle AimTogle;

	public Image Uno;
	public Image Dos;
	public Image Tres;
	public Image Cuatro;

	/// <summary>
	/// Filled from this object's AudioSource in Awake and used by Golpeo for the hit sound.
	/// </summary>
	private AudioSource Source;

	public AudioClip ClipDeGolpe;

	public GameObject BotonDisparo2;

	public FirstPersonController Controller;

	public float TiempoDeExplosion = 2;

	void Awake () {
		Source = GetComponent<AudioSource>();
	}

	void Start () {

		BotonDisparo2.SetActive(false);

	}
	
	void Update () {

		// Aiming fixes look sensitivity at 0.2; otherwise it follows Sensitivity.Caption, which
		// the Emisior slider sets.
		if (AimTogle.isOn)
		{
			BotonDisparo2.SetActive(true);

			Controller.m_MouseLook.XSensitivity = 0.2f;
			Controller.m_MouseLook.YSensitivity = 0.2f;
		}
		
		if (!AimTogle.isOn)
		{
			BotonDisparo2.SetActive(false);

			Controller.m_MouseLook.XSensitivity = Sensitivity.Caption;
			Controller.m_MouseLook.YSensitivity = Sensitivity.Caption;
		}

		// Running clears the aim toggle after the checks above, so Update applies the non-aim
		// button and sensitivity on the next frame.
		if (RunSound.activeInHierarchy)
		{
			AimTogle.isOn = false;
		}

		
	}

	/// <summary>
	/// Colliders tagged Explosion stop running and aiming and play the explosion state until Conteo
	/// resets it.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Explosion")
		{
			Anim.SetBool("Run", false);
			Anim.SetBool("Apuntar", false);
			Anim.SetBool("Desapuntar", false);
			Anim.SetBool("Idle", false);
			Anim.SetBool("Golpe", false);
			Anim.SetBool("Explosion", true);

			AutoRun.enabled = false;
			RunSound.SetActive(false);
			AimTogle.isOn = false;

			StartCoroutine(Conteo());
		}
	}

	public void Run()
	{
		Anim.SetBool("Run", true);
		Anim.SetBool("Apuntar", false);
		Anim.SetBool("Desapuntar", false);
		Anim.SetBool("Idle", false);
		Anim.SetBool("Golpe", false);
		AutoRun.enabled = true;
		RunSound.SetActive(true);
		Anim.SetBool("Explosion", false);
	}

	public void Stop()
	{
		Anim.SetBool("Run", false);
		Anim.SetBool("Apuntar", false);
		Anim.SetBool("Desapuntar", false);
		Anim.SetBool("Idle", true);
		Anim.SetBool("Golpe", false);
		AutoRun.enabled = false;
		RunSound.SetActive(false);
		Anim.SetBool("Explosion", false);
	}

	public void Apuntar()
	{
		if (AimTogle.isOn)
		{
		Anim.SetBool("Run", false);
		Anim.SetBool("Apuntar", true);
		Anim.SetBool("Desapuntar", false);
		Anim.SetBool("Idle", false);
		Anim.SetBool("Golpe", false);
			Anim.SetBool("Explosion", false);

			AutoRun.enabled = false;
		RunSound.SetActive(false);

		Uno.enabled = false;
		Dos.enabled = false;
		Tres.enabled = false;
		Cuatro.enabled = false;

		// The whole game runs at half speed while aiming; the off branch restores 1.
		Time.timeScale = .5f;
		}

		
		if (!AimTogle.isOn)
		{
			Anim.SetBool("Run", false);
			Anim.SetBool("Apuntar", false);
			Anim.SetBool("Desapuntar", true);
			Anim.SetBool("Idle", false);
			Anim.SetBool("Golpe", false);
			Anim.SetBool("Explosion", false);

			AutoRun.enabled = false;
			RunSound.SetActive(false);

			Uno.enabled = true;
			Dos.enabled = true;
			Tres.enabled = true;
			Cuatro.enabled = true;

			Time.timeScale = 1f;
		}
 	}

	public void Golpeo()
	{
		Anim.SetBool("Run", false);
		Anim.SetBool("Apuntar", false);
		Anim.SetBool("Desapuntar", false);
		Anim.SetBool("Idle", false);
		Anim.SetBool("Golpe", true);
		Anim.SetBool("Explosion", false);

		AutoRun.enabled = false;
		RunSound.SetActive(false);

		// Punching drops aim, so Update then hides the second fire button and restores normal
		// sensitivity.
		AimTogle.isOn = false;

		Source.PlayOneShot(ClipDeGolpe);
	}

	public void StopGolpeo()
	{
		Anim.SetBool("Run", false);
		Anim.SetBool("Apuntar", false);
		Anim.SetBool("Desapuntar", false);
		Anim.SetBool("Idle", true);
		Anim.SetBool("Golpe", false);
		Anim.SetBool("Explosion", false);

		AutoRun.enabled = false;
		RunSound.SetActive(false);

		AimTogle.isOn = false;
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so with Time.timeScale at 0.5 the default 2 seconds last 4
	/// real seconds.
	/// </summary>
	IEnumerator Conteo()
	{
		yield return new WaitForSeconds(TiempoDeExplosion);
		Anim.SetBool("Run", false);
		Anim.SetBool("Apuntar", false);
		Anim.SetBool("Desapuntar", false);
		Anim.SetBool("Idle", true);
		Anim.SetBool("Golpe", false);
		Anim.SetBool("Explosion", false);
	}
}
