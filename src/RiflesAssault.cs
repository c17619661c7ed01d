/*
 * Drives an automatic rifle: Shooter and Stop set a firing flag, and Update fires at Cadencia
 * rounds per second while it is set and rounds remain, raycasting from Origen, spawning impact
 * effects and calling damage methods by hit tag. Update also keeps the ammo text, fire button, aim
 * field of view and Animator bools in step with Balas each frame. Ammo boxes tagged Municion
 * refill through the trigger, and Pistolas fires a single round through similar hit handling on
 * demand.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RiflesAssault : MonoBehaviour {

    public Animator Anim;
    public Text Mun;
    public GameObject BotonCambio;
    public Transform Origen;
    public ParticleSystem Flash;
    public Light Luz;
    public AudioSource Source;
    public AudioClip SonidoDisparo;
    public AudioClip ClipSinBalas, ClipRecarga;
    public GameObject Terreno;
    /// <summary>
    /// Impact prefabs for metal-like surfaces; one is chosen at random per frame or per Pistolas
    /// call.
    /// </summary>
    public GameObject[] Metal;
    public GameObject Vidrio;
    public GameObject Sangre;
    public GameObject Agua;
    public GameObject MarcaDeBalaDeVidrio;
    public GameObject Efecto;
    /// <summary>
    /// BalasACargar is static and shared by every rifle; Update adds the current ammo to it every
    /// frame.
    /// </summary>
    public static int BalasACargar = 500;
    public Camera FPS;
    public Toggle Togle;
    public GameObject BotonDisparo;
    RaycastHit Hit;
    private float SiguienteDisparo;
    /// <summary>
    /// Set by Shooter and cleared by Stop; Update fires only while it is true.
    /// </summary>
    private bool Disparo;
    /// <summary>
    /// Ammo count below which the text switches to ColorDeAdvertencia.
    /// </summary>
    public int PocaMunicion;
    public float Distancia = 500f;
    public float Fuerza = 100f;
    public float Damage = 5f;
    /// <summary>
    /// Damage given to a Regenerador on a Sangre hit, separate from Damage.
    /// </summary>
    public float DamageReg = 50f;
    public float HeadShot = 100f;
    /// <summary>
    /// Field of view used while the aim toggle is on; 60 otherwise.
    /// </summary>
    public float Field = 10f;
    /// <summary>
    /// Current rounds; MaximoDeBalas caps it and BalasPorCaja is added per ammo box.
    /// </summary>
    public int Balas = 100;
    public int MaximoDeBalas = 100;
    public int BalasPorCaja = 50;
    public Color ColorDeAdvertencia = Color.red;
    public Color ColorNormalizado = Color.white;
    /// <summary>
    /// Shots per second: 10 gives 0.1 s between rounds.
    /// </summary>
    public float Cadencia = 10f;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Picked every frame so each shot may use a different Metal effect.
        int a = Random.Range(0, Metal.Length);

        // When Balas equals PocaMunicion neither branch runs and the text keeps its previous
        // color.
        if (Balas < PocaMunicion)
        {
            Mun.color = ColorDeAdvertencia;
        }

        if(Balas > PocaMunicion)
        {
            Mun.color = ColorNormalizado; 
        }

        BalasACargar = BalasACargar + Balas;
        // The text is written before this frame's shot, so it can trail the count by one round
        // until the next frame.
        Mun.text = "Ammo:" + Balas.ToString();
       
        // Fires only while rounds remain, so holding fire stops at "Ammo:0".
        if(Balas > 0)
        {
            // The next-shot time advances at each rate tick even when Disparo is false, so a press
            // waits at most 1/Cadencia before the first round.
            if (Time.time >= SiguienteDisparo)
            {
                SiguienteDisparo = Time.time + 1f / Cadencia;
                if (Disparo == true)
                {
                    Balas--;
                    Source.PlayOneShot(SonidoDisparo);
                    Flash.Play();
                    Luz.enabled = true;
                    RaycastHit Hit;
                    GameObject instance = Instantiate(Efecto, Origen.position, Origen.rotation);
                    Destroy(instance, 1f);
                    Anim.SetBool("fire", true);
                    Anim.SetBool("idle", false);
                    Anim.SetBool("reload", false);
                    if (Physics.Raycast (Origen.position, Origen.forward, out Hit, Distancia))
                    {
                        // Pushes a hit rigidbody along the ray into the surface, opposite the hit
                        // normal, with Fuerza.
                        if (Hit.rigidbody != null)
                        {
                            Hit.rigidbody.AddForce(-Hit.normal * Fuerza);
                        }
                        // Each tag has its own if, but a collider has one tag, so at most one
                        // branch runs per hit.
                        if(Hit.collider.tag == "Terreno")
                        {
                            // Impact effects face out along the surface normal at the hit point.
                            Instantiate(Terreno, Hit.point, Quaternion.LookRotation(Hit.normal));
                        }
                        if(Hit.collider.tag == "Metal")
                        {
                            Instantiate(Metal[a], Hit.point, Quaternion.LookRotation(Hit.normal));

                        }
                        if(Hit.collider.tag == "Vidrio")
                        {
                            Instantiate(Vidrio, Hit.point, Quaternion.LookRotation(Hit.normal));
                            Instantiate(MarcaDeBalaDeVidrio, Hit.point, Quaternion.LookRotation(Hit.normal));

                        }
                        if(Hit.collider.tag == "Vehiculo")
                        {
                            Instantiate(Metal[a], Hit.point, Quaternion.LookRotation(Hit.normal));

                            // Hit.transform is the rigidbody's transform when one exists, else the
                            // collider's, so damage components are looked up there.
                            Carro Vehiculo = Hit.transform.GetComponent<Carro>();
                            if(Vehiculo != null)
                            {
                                Vehiculo.DamageVehicle(Damage);
                            }
                        }
                        // Every damage component found on the hit object is damaged: AIZ and
                        // HealthAI take Damage and Regenerador takes DamageReg, while two blood
                        // effects spawn regardless of which components exist.
                        if(Hit.collider.tag == "Sangre")
                        {
                            Instantiate(Sangre, Hit.point, Quaternion.LookRotation(Hit.normal));
                            AIZ Zombie = Hit.transform.GetComponent<AIZ>();
                            if (Zombie != null)
                            {
                                Zombie.TakeDamage(Damage);
                            }
                            Instantiate(Sangre, Hit.point, Quaternion.LookRotation(Hit.normal));
                            HealthAI Health = Hit.transform.GetComponent<HealthAI>();
                            if (Health != null)
                            {
                                Health.Damage(Damage);
                            }
                            Regenerador REGE = Hit.transform.GetComponent<Regenerador>();
                            if (REGE != null)
                            {
                                REGE.TakDamage(DamageReg);
                            }
                        }
                        if (Hit.collider.tag == "Dron")
                        {
                            Instantiate(Metal[a], Hit.point, Quaternion.LookRotation(Hit.normal));

                            Dron Drone = Hit.transform.GetComponent<Dron>();
                            if (Drone != null)
                            {
                                Drone.TakingDamage(Damage);
                            }
                        }
                        if (Hit.collider.tag == "Soldado")
                        {
                            Instantiate(Sangre, Hit.point, Quaternion.LookRotation(Hit.normal));
                            HealthAI Health = Hit.transform.GetComponent<HealthAI>();
                            if (Health != null)
                            {
                                Health.Damage(Damage);
                            }
                        }
                        // Head hits use HeadShot, 100 by default against 5 for Damage, on both AIZ
                        // and HealthAI.
                        if (Hit.collider.tag == "Head")
                        {
                            Instantiate(Sangre, Hit.point, Quaternion.LookRotation(Hit.normal));
                            AIZ Zombie = Hit.transform.GetComponent<AIZ>();
                            if (Zombie != null)
                            {
                                Zombie.TakeDamage(HeadShot);
                            }
                            Instantiate(Sangre, Hit.point, Quaternion.LookRotation(Hit.normal));
                            HealthAI Health = Hit.transform.GetComponent<HealthAI>();
                            if (Health != null)
                            {
                                Health.Damage(HeadShot);
                            }
                        }
                        if (Hit.collider.tag == "Destructibles")
                        {
                            Instantiate(Metal[a], Hit.point, Quaternion.LookRotation(Hit.normal));
                            Destructibles Destruye = Hit.transform.GetComponent<Destructibles>();
                            if(Destruye != null)
                            {
                                Destruye.TakeDam(Damage);
                            }
                        }

                        if(Hit.collider.tag == "Agua")
                        {
                            Instantiate(Agua, Hit.point, Quaternion.LookRotation(Hit.normal));
                        }
                        // Ammo and health pickups only show a Metal spark when shot; they are not
                        // collected this way.
                        if(Hit.collider.tag == "Municion")
                        {
                            Instantiate(Metal[a], Hit.point, Quaternion.LookRotation(Hit.normal));

                        }
                        if(Hit.collider.tag =="Vida")
                        {
                            Instantiate(Metal[a], Hit.point, Quaternion.LookRotation(Hit.normal));

                        }
                    }
                }
            }

            else
            {
                // This else pairs with the fire-rate check, so the light is on only in frames that
                // fire and off in between, making it blink at the fire rate while firing.
                Luz.enabled = false;
                Anim.SetBool("Stop", true);
                
            }
        }
        // Reapplied every frame, so the field of view follows the toggle even without a call to
        // Apuntar.
        if (Togle.isOn == true)
        {
            FPS.fieldOfView = Field;
        }
        if (Togle.isOn == false)
        {
            FPS.fieldOfView = 60;

        }
        // Clamps after the ammo text and the fire block, so a pickup that takes Balas from 80 to
        // 130 shows 130 for one frame before it becomes 100.
        if (Balas >= MaximoDeBalas)
        {
            Balas = MaximoDeBalas;
        }
        // At zero ammo the fire button hides and the Animator falls back to idle; a single round
        // from a pickup shows the button again.
        if (Balas <= 0)
        {
            BotonDisparo.SetActive(false);
            Luz.enabled = false;
        }
        if (Balas <= 0)
        {
            Anim.SetBool("fire", false);
            Anim.SetBool("idle", true);
            Anim.SetBool("reload", false);

        }
        if (Balas >= 1)
        {
            BotonDisparo.SetActive(true);
        }

        // A new Conteo starts every frame, so from 1.2 s after the first Update BotonCambio is
        // switched on again each frame.
        StartCoroutine(Conteo());

    }

    /// <summary>
    /// Only sets the flag; Update does the firing, gated by ammo and fire rate.
    /// </summary>
    public void Shooter()
    {
        Disparo = true;           
    }

    public void Stop()
    {
        // Clearing the flag here is what ends automatic fire.
        Disparo = false;
        Anim.SetBool("fire", false);
        Anim.SetBool("idle", true);
        Anim.SetBool("reload", false);
        Luz.enabled = false;
        // The empty click plays when firing stops, not when the last round is fired.
        if(Balas <= 0)
        {
            Source.PlayOneShot(ClipSinBalas);
        }
        
    }

    void OnTriggerEnter(Collider Municiones)
    {
        if(Municiones.tag == "Municion")
        {
            // The sum may exceed MaximoDeBalas until Update clamps it.
            Balas = Balas + BalasPorCaja;
            Anim.SetBool("fire", false);
            Anim.SetBool("idle", false);
            Anim.SetBool("reload", true);
            Source.PlayOneShot(ClipRecarga);
            Handheld.Vibrate();
        }                
    }

    /// <summary>
    /// GranadaAnim and Normal set the Granada bool; the firing methods do not touch it.
    /// </summary>
    public void GranadaAnim()
    {
        Anim.SetBool("fire", false);
        Anim.SetBool("idle", false);
        Anim.SetBool("reload", false);
        Anim.SetBool("Granada", true);
    }

    public void Normal()
    {
        Anim.SetBool("fire", false);
        Anim.SetBool("idle", true);
        Anim.SetBool("reload", false);
        Anim.SetBool("Granada", false);
    }


    /// <summary>
    /// Same field-of-view choice Update applies every frame, for an immediate change.
    /// </summary>
    public void Apuntar()
    {
        if (Togle.isOn == true)
        {
            FPS.fieldOfView = Field;
        }
        if (Togle.isOn == false)
        {
            FPS.fieldOfView = 60;

        }
        
    }

    /// <summary>
    /// Uses neither the SiguienteDisparo timer nor a Balas check; each call spends one round. It
    /// handles fewer tags than Update: Vehiculo, Dron and Destructibles hits get no effect or
    /// damage here.
    /// </summary>
    public void Pistolas()
    {
        int a = Random.Range(0, Metal.Length);
        Balas--;
        Source.PlayOneShot(SonidoDisparo);
        Flash.Play();

        Destroy(Instantiate(Efecto, Origen.position, Origen.rotation), 1f);
        Anim.SetBool("fire", true);
        Anim.SetBool("idle", false);
        Anim.SetBool("reload", false);
        // Uses the Hit field, where Update's loop uses a local of the same name.
        if (Physics.Raycast(Origen.position, Origen.forward, out Hit, Distancia))
        {
            if (Hit.rigidbody != null)
            {
                Hit.rigidbody.AddForce(-Hit.normal * Fuerza);
            }

            if (Hit.collider.tag == "Terreno")
            {
                Instantiate(Terreno, Hit.point, Quaternion.LookRotation(Hit.normal));
            }

            if (Hit.collider.tag == "Metal")
            {
                Instantiate(Metal[a], Hit.point, Quaternion.LookRotation(Hit.normal));

            }

            if (Hit.collider.tag == "Vidrio")
            {
                Instantiate(Vidrio, Hit.point, Quaternion.LookRotation(Hit.normal));
                Instantiate(MarcaDeBalaDeVidrio, Hit.point, Quaternion.LookRotation(Hit.normal));

            }
            if (Hit.collider.tag == "Sangre")
            {
                Instantiate(Sangre, Hit.point, Quaternion.LookRotation(Hit.normal));
                AIZ Zombie = Hit.transform.GetComponent<AIZ>();
                if (Zombie != null)
                {
                    Zombie.TakeDamage(Damage);
                }
                Instantiate(Sangre, Hit.point, Quaternion.LookRotation(Hit.normal));
                HealthAI Health = Hit.transform.GetComponent<HealthAI>();
                if (Health != null)
                {
                    Health.Damage(Damage);
                }
                Regenerador REGE = Hit.transform.GetComponent<Regenerador>();
                if (REGE != null)
                {
                    REGE.TakDamage(DamageReg);
                }
            }
            if (Hit.collider.tag == "Soldado")
            {
                Instantiate(Sangre, Hit.point, Quaternion.LookRotation(Hit.normal));
                HealthAI Health = Hit.transform.GetComponent<HealthAI>();
                if (Health != null)
                {
                    Health.Damage(Damage);
                }
            }
            if (Hit.collider.tag == "Head")
            {
                Instantiate(Sangre, Hit.point, Quaternion.LookRotation(Hit.normal));
                AIZ Zombie = Hit.transform.GetComponent<AIZ>();
                if (Zombie != null)
                {
                    Zombie.TakeDamage(HeadShot);
                }
                Instantiate(Sangre, Hit.point, Quaternion.LookRotation(Hit.normal));
                HealthAI Health = Hit.transform.GetComponent<HealthAI>();
                if (Health != null)
                {
                    Health.Damage(HeadShot);
                }
            }

            if (Hit.collider.tag == "Agua")
            {
                Instantiate(Agua, Hit.point, Quaternion.LookRotation(Hit.normal));
            }
            if (Hit.collider.tag == "Municion")
            {
                Instantiate(Metal[a], Hit.point, Quaternion.LookRotation(Hit.normal));

            }

            if (Hit.collider.tag == "Vida")
            {
                Instantiate(Metal[a], Hit.point, Quaternion.LookRotation(Hit.normal));

            }
        }
    }

    public void PistolasOut()
    {
        Anim.SetBool("fire", false);
        Anim.SetBool("idle", true);
        Anim.SetBool("reload", false);
    }
    /// <summary>
    /// Waits 1.2 s in scaled time, so a lower time scale lengthens the wait.
    /// </summary>
    IEnumerator Conteo ()
    {
        yield return new WaitForSeconds(1.2f);
        BotonCambio.SetActive(true);
    }
}
