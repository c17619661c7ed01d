using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Player health: updates the slider, drives the low-health effects, regenerates over time and
/// handles death.
/// </summary>
public class PlayerHealth : MonoBehaviour {

    public GameObject ER;
    public GameObject Camara;
    public Transform Player;
    public GameObject Dual;

    public Canvas HUD;
    public Canvas Pausa;
    public Canvas Interaccion;
    public static float HealthActual;
    public Slider HealthString;
    public GameObject MusicaOAmbiente;
    public BloodRainCameraController Blood;
    public RainCameraController ControllerBlood;
    public GameObject AudioEfecto;
    public Camera FPS;
    public GameObject Finalizado;
    public float Heatlh = 100f;
    public float TiempoDeRegenracion = 1f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        HealthString.value = Heatlh;

        // At 45 or below the blood overlay gets HP 10; at 46 and above it returns to 100. A value
        // between 45 and 46 changes neither.
        if (Heatlh <= 45)
        {
            Blood.HP = 10;

        }
        // Effects switch on at 20 or below and off at 21 or above, so between 20 and 21 they stay
        // as they were.
        if(Heatlh <= 20)
        {
            ControllerBlood.Play();
            AudioEfecto.SetActive(true);
            FPS.GetComponent<Grayscale>().enabled = true;
            FPS.GetComponent<BlurOptimized>().enabled = true;
        }
        if(Heatlh <= 0)
        {
            Finalizado.SetActive(true);
        }
        if (Heatlh >= 46)
        {
            Blood.HP = 100;
        }
        if (Heatlh >= 21)
        {
            ControllerBlood.Stop();
            AudioEfecto.SetActive(false);
            FPS.GetComponent<Grayscale>().enabled = false;
            FPS.GetComponent<BlurOptimized>().enabled = false;
        }
        if (Heatlh >= 100)
        {
            Heatlh = 100;
        }
        // This also runs right after clamping to 100, so health can end a frame just above 100.
        // With regeneration 1 it heals 1 point per second; below zero it heals nothing, so the
        // check after it catches the death.
        if (Heatlh >= 0f && Heatlh <= 100)
        {
            Heatlh = Heatlh + TiempoDeRegenracion * Time.deltaTime;
        }
        // Die is reached from here on any drop below zero, since TakeDamage only catches an exact 0.
        if (Heatlh <= 0f)
        {
            Heatlh = 0f;
            Die();
        }  
       
        HealthActual = Heatlh;
	}

    
    public void TakeDamage(float Amount)
    {
        Heatlh = Heatlh - Amount;
        if (Heatlh == 0)
        {
            Die();
        }
    }

    void Die ()
    {
        Instantiate(ER, Player.position, Player.rotation);
        Instantiate(Camara, Player.position, Player.rotation);
        // Destroy takes effect at the end of the frame, so the calls after it still run.
        Destroy(gameObject);
        Dual.SetActive(false);
        HUD.enabled = false;
        Pausa.enabled = false;
        Interaccion.enabled = false;
        Finalizado.SetActive(true);
        MusicaOAmbiente.SetActive(false);
    }

    
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Vida")
        {
            // There is no cap here; Update clamps health back toward 100 on the next frame.
            Heatlh = Heatlh + 40;
            Handheld.Vibrate();
        }

        if (other.tag == "Vida+")
        {
            // Each "Vida+" pickup adds 6 HP per second of regeneration, and it stacks.
            TiempoDeRegenracion = TiempoDeRegenracion + 6;
            Handheld.Vibrate();
        }
    }
}
