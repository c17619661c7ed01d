/*
 * Launches Granada copies from this transform when Granadass is called, limited by a count and a
 * cooldown, and sets the Animator bools for throwing and idle; Update hides BotonGranada and
 * forces idle once the count reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Granadas : MonoBehaviour
{
    public Rigidbody Granada;
    public int Speed;
    public int TotalDeGranadas;
    public static int Totales;
    private float Siguiente;
    public float Cadencia = 15f;
    public AudioSource Source;
    public AudioClip Clip;
    public Animator Anim;
    public GameObject BotonGranada;

    public Toggle Aim;
	// Use this for initialization
	void Start () {

    }
	
	// Update is called once per frame
	public void Update () {

        if(TotalDeGranadas <= 0)
        {
            TotalDeGranadas = 0;
            BotonGranada.SetActive(false);
            Anim.SetBool("Golpe", false);
            Anim.SetBool("Apuntar", false);
            Anim.SetBool("Desapuntar", false);
            Anim.SetBool("Idle", true);
            Anim.SetBool("Run", false);
            Anim.SetBool("Trow", false);
        }

        // Static Totales is added every frame, so a value of 1 at 60 frames per second adds 60
        // grenades each second.
        TotalDeGranadas = TotalDeGranadas + Totales;
	}

    public void Granadass()
    {
        Aim.isOn = false;
        if (TotalDeGranadas >= 0)
        {
            if (Time.time >= Siguiente)
            {
                // Cadencia is throws per second: 15 gives a 1/15 s cooldown.
                Siguiente = Time.time + 1f / Cadencia;
                TotalDeGranadas--;
                Rigidbody rig = Instantiate(Granada, transform.position, transform.rotation);
                // TransformDirection turns local forward into world space, so the grenade leaves
                // along this object's facing at Speed.
                rig.velocity = transform.TransformDirection(Vector3.forward * Speed);
            }

        }

        // The sound and Trow animation play on every call, even when the cooldown skipped the
        // throw.
        Source.PlayOneShot(Clip);

        Anim.SetBool("Golpe", false);
        Anim.SetBool("Apuntar", false);
        Anim.SetBool("Desapuntar", false);
        Anim.SetBool("Idle", false);
        Anim.SetBool("Run", false);
        Anim.SetBool("Trow", true);
    }

    public void Idle()
    {
        Anim.SetBool("Meele", false);
        Anim.SetBool("Apuntar", false);
        Anim.SetBool("Desapuntar", false);
        Anim.SetBool("Idle", true);
        Anim.SetBool("Run", false);
        Anim.SetBool("Trow", false);
    }
}
