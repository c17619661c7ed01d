/*
 * Public handlers, meant for buttons, each open one fixed web address in the system browser, and
 * Salir ends the application.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enlaces : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void Grupo()
	{
		Application.OpenURL ("https://www.facebook.com/groups/000000000000000/");
	}
		
	public void Galeria()
	{
		Application.OpenURL ("https://drive.google.com/drive/folders/GALLERY_FOLDER_ID?usp=sharing");
	}

	public void MasJuegos()
	{
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
	}

	public void Donar()
	{
		Application.OpenURL ("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=HOSTED_BUTTON_ID");
	}

	public void Comenzar()
	{
		Application.OpenURL ("https://drive.google.com/drive/folders/START_FOLDER_ID?usp=sharing");
	}
	public void Afterlife()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.AfterlifeSeries");
	}
	/// <summary>
	/// Application.Quit does nothing when the game runs inside the Unity editor.
	/// </summary>
	public void Salir()
	{
		Application.Quit ();
	}
	
}
