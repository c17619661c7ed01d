/*
 * While the Player stays in this trigger, hides the HUD, pause and weapon canvases, shows the
 * level-change screen, halves the time scale, and loads scene Nivel when a countdown runs out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class PasarDeNivel : MonoBehaviour {

    public string Nivel;
    public Canvas Pausa;
    public Canvas HUD;
    public Canvas Armas;
    public GameObject PasandoDeNivel;
    public GameObject Musica;
    public Animator Anim;
    public float Tiempo = 2;
    public int Menos = 1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            Anim.SetBool("Idle", false);
            Anim.SetBool("Trigger", true);
            HUD.gameObject.SetActive(false);
            Pausa.gameObject.SetActive(false);
            Armas.gameObject.SetActive(false);
            PasandoDeNivel.SetActive(true);
            Musica.SetActive(false);
            Time.timeScale = 0.5f;
            // Counts in scaled time, so at 0.5 time scale Tiempo 2 with Menos 1 lasts about four
            // real seconds; leaving the trigger pauses the countdown.
            Tiempo = Tiempo - Menos * Time.deltaTime;
            if (Tiempo <= 0)
            {
                Tiempo = 0;
                SceneManager.LoadScene(Nivel);
            }
        }
    }
}
