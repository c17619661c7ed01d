/*
 * Weapon selection: each weapon action shows one of the four weapon objects, hides the other three
 * and hides BotonDeBug, so only one weapon is active afterwards. Eleccion slows the game to half
 * speed while choosing, and Seleccionado restores normal speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class OcultarBotonPraArmas : MonoBehaviour {

	public GameObject Acr;
	public GameObject M4;
	public GameObject G36;
	public GameObject SP12;

	public GameObject BotonDeBug;

	
	void Start () {
		

	}

	void Update () {
		
	}

	public void AcrW()
	{
		// On a GameObject, .gameObject returns the object itself, so these lines act the same as
		// the plain calls below.
		Acr.gameObject.SetActive(true);
		M4.gameObject.SetActive(false);
		G36.SetActive(false);
		SP12.SetActive(false);
		BotonDeBug.SetActive(false);
	}

	public void M4W()
	{
		Acr.gameObject.SetActive(false);
		M4.gameObject.SetActive(true);
		G36.SetActive(false);
		SP12.SetActive(false);
		BotonDeBug.SetActive(false);
	}

	public void G36W()
	{
		Acr.gameObject.SetActive(false);
		M4.gameObject.SetActive(false);
		G36.SetActive(true);
		SP12.SetActive(false);
		BotonDeBug.SetActive(false);
	}

	public void SP12W()
	{
		Acr.gameObject.SetActive(false);
		M4.gameObject.SetActive(false);
		G36.SetActive(false);
		SP12.SetActive(true);
		BotonDeBug.SetActive(false);
	}

	public void Eleccion()
	{
		Time.timeScale = .5f;
	}

	public void Seleccionado()
	{
		Time.timeScale = 1f;
	}
}
