/*
 * Runs a five-ray hitscan shotgun and keeps its ammo, zoom and on-screen controls in step each
 * frame. Start sets the static EstadoReal flag, Update copies it into Estado, and Shoot spends
 * bullets and casts rays only while Estado is true, so a shot acts on the flag as read in the last
 * Update. Each shot casts one ray from a random transform in each of the five Origen arrays, then
 * spawns an impact prefab and calls a damage method chosen by the hit collider's tag. Ammo arrives
 * through trigger pickups tagged Municion and is capped at MaximoDeBalas in the following Update,
 * which also shows or hides the fire button and sets the ammo label colour.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

// Este script va adjunto al arma / muzzle 
public class Escopetas : MonoBehaviour
{
    /// <summary>
    /// Driven through three bools, fire, idle and reload; every method here that touches the
    /// Animator sets all three together, with exactly one of them true.
    /// </summary>
    public Animator Anim;

    // Cada rayo de origen debe tener un objeto vacío.
    // Agregue aquí varios rayos de origen para aumentar la precisión del raycast.
    // Esto elimina la necesidad de raycasting recursivo
    public Transform[] Origen1;
    /// <summary>
    /// Like Origen1, each of these arrays feeds one ray per shot from a randomly picked element, so
    /// every array needs at least one transform or Shoot throws when it indexes it.
    /// </summary>
    public Transform[] Origen2;
    public Transform[] Origen3;
    public Transform[] Origen4;
    public Transform[] Origen5;
    /// <summary>
    /// Plays one-shot clips: Clip once per fired shot and ClipRecarga on each ammo pickup.
    /// </summary>
    public AudioSource source;
    public AudioClip Clip;
    public AudioClip ClipSinBalas;
    public AudioClip ClipRecarga;
    /// <summary>
    /// Static, so one running value is shared by every Escopetas; Update adds the current Balas to
    /// it every frame, so holding 40 bullets at 60 frames per second adds 2400 each second.
    /// </summary>
    public static int BalasACargar = 40;

    /// <summary>
    /// Impact prefabs chosen by the hit collider's tag. Metal also serves the Vehiculo, Dron,
    /// Destructibles, Municion and Vida tags, and Sangre also serves Soldado.
    /// </summary>
    public GameObject Terreno, Vidrio, Metal, Sangre, Agua, MarcaDeBalaDeVidrio;
    /// <summary>
    /// Spawned once per ray at the chosen origin on every shot and destroyed one second later.
    /// </summary>
    public GameObject Efecto;
    public ParticleSystem Muzze;
    /// <summary>
    /// Per-instance copy of EstadoReal, refreshed at the start of each Update; Shoot spends ammo
    /// and casts rays only while it is true.
    /// </summary>
    public bool Estado;
    /// <summary>
    /// Static and shared by all instances; Start sets it to true, so firing is allowed from the
    /// first Update after any instance starts.
    /// </summary>
    public static bool EstadoReal;
    /// <summary>
    /// Activated by each Conteo coroutine 1.2 seconds after it starts.
    /// </summary>
    public GameObject BotonCambio;
    public Camera FPS;
    /// <summary>
    /// When on, FPS uses Field as its field of view; when off, 60 degrees. Update applies this
    /// every frame and Apuntar applies it on demand.
    /// </summary>
    public Toggle Togle;
    /// <summary>
    /// Shown by Update while Balas is at least 1 and hidden at 0 or below.
    /// </summary>
    public GameObject BotonDisparo;

    /// <summary>
    /// Maximum ray length in world units; a surface farther than this along a ray gets no effect,
    /// force or damage.
    /// </summary>
    public float Distancia = 500;
    /// <summary>
    /// Scales the push given to a hit Rigidbody: with 800 and a surface normal of (0, 0, 1), the
    /// force added is (0, 0, -800).
    /// </summary>
    public float Fuerza = 800;
    /// <summary>
    /// Passed unchanged to whichever damage method a ray reaches. Each of the five rays applies it
    /// on its own, so one target struck by all five takes 5 × 15 = 75 from a single shot.
    /// </summary>
    public float Damage = 15;
    public float Cadencia = 1;
    /// <summary>
    /// Zoomed field of view used while Togle is on; smaller values zoom in further than the 60 used
    /// when it is off.
    /// </summary>
    public float Field = 10;
    public Text Mun;
    /// <summary>
    /// Current rounds: lowered by one per fired shot, raised by BalasPorCaja on each pickup, and
    /// capped at MaximoDeBalas by Update.
    /// </summary>
    public int Balas = 40;
    public int MaximoDeBalas = 40;
    public int BalasPorCaja = 40;
    /// <summary>
    /// Warning threshold: Balas strictly below it turns the label ColorDeAdvertencia, and strictly
    /// above it turns the label ColorNormalizado.
    /// </summary>
    public int PocaMunicion;
    public Color ColorDeAdvertencia = Color.red;
    public Color ColorNormalizado = Color.white;

    void Start()
    {
        // Because the flag is static, every instance's Start writes the same shared value.
        EstadoReal = true;
    }

    void Update()
    {
        // Refreshed first so that Shoot calls before the next frame act on the shared flag as it
        // stands now.
        Estado = EstadoReal;
        BalasACargar += Balas;
        // Written before the cap further down, so after a pickup that takes 30 to 70 with a cap of
        // 40, this frame shows "Ammo:70" and the next shows "Ammo:40".
        Mun.text = "Ammo:" + Balas.ToString();
        // Two strict comparisons, so Balas exactly equal to PocaMunicion matches neither and keeps
        // the last colour set.
        if (Balas < PocaMunicion)
        {
            Mun.color = ColorDeAdvertencia;
        }
        if (Balas > PocaMunicion)
        {
            Mun.color = ColorNormalizado;
        }
        // Reapplied every frame, so any other change to FPS.fieldOfView lasts only until the next
        // Update.
        if (Togle.isOn)
        {
            FPS.fieldOfView = Field;
        }
        if (!Togle.isOn)
        {
            FPS.fieldOfView = 60;
        }
        // Caps the count after pickups: with MaximoDeBalas at 40, a Balas of 70 becomes 40.
        if (Balas >= MaximoDeBalas)
        {
            Balas = MaximoDeBalas;
        }
        if(Balas <= 0)
        {
            BotonDisparo.SetActive(false);
        }
        // While empty, forces idle every frame, overriding any fire or reload state that Shoot or
        // a pickup set.
        if(Balas <= 0)
        {
            Anim.SetBool("fire", false);
            Anim.SetBool("idle", true);
            Anim.SetBool("reload", false);
        }
        // Shows the fire button again as soon as a pickup raises Balas to 1 or more.
        if(Balas >= 1)
        {
            BotonDisparo.SetActive(true);
        }
        // A new Conteo starts every frame, so at 60 frames per second about 72 are waiting at any
        // moment after the first 1.2 seconds, and each one activates BotonCambio when it ends.
        StartCoroutine(Conteo());
    }

    // Lanza 5 rayos.
    // Cada uno desde diferentes puntos de origen. 
    // Esto acelera la precisión sin recurrir a bucles recursivos


    public void Shoot()
    {
        // The fire animation is set before the Estado check, so it starts even when Estado is
        // false and no bullet is spent. Shoot never reads Balas itself, so a call at zero still
        // fires and leaves -1.
        Anim.SetBool("fire", true);
        Anim.SetBool("idle", false);
        Anim.SetBool("reload", false);

        if (Estado == true)
        {
            // One bullet per shot, however many of the five rays hit.
            Balas--;
            // Number Random
            int randomIndex1 = Random.Range(0, Origen1.Length);
            int randomIndex2 = Random.Range(0, Origen2.Length);
            int randomIndex3 = Random.Range(0, Origen3.Length);
            int randomIndex4 = Random.Range(0, Origen4.Length);
            int randomIndex5 = Random.Range(0, Origen5.Length);


            // Sound and muzzle particles play once per shot, not once per ray.
            source.PlayOneShot(Clip);
            Muzze.Play();
            Anim.SetBool("fire", true);
            Anim.SetBool("idle", false);
            Anim.SetBool("reload", false);

            // 5 Raycast hacia la puntería:
            RaycastHit ray1;
            RaycastHit ray2;
            RaycastHit ray3;
            RaycastHit ray4;
            RaycastHit ray5;

            // One Effect per ray at the chosen origin's position and rotation, spawned whether or
            // not that ray hits anything.
            GameObject instance1 = Instantiate(Efecto, Origen1[randomIndex1].position, Origen1[randomIndex1].rotation);
            GameObject instance2 = Instantiate(Efecto, Origen2[randomIndex2].position, Origen2[randomIndex2].rotation);
            GameObject instance3 = Instantiate(Efecto, Origen3[randomIndex3].position, Origen3[randomIndex3].rotation);
            GameObject instance4 = Instantiate(Efecto, Origen4[randomIndex4].position, Origen4[randomIndex4].rotation);
            GameObject instance5 = Instantiate(Efecto, Origen5[randomIndex5].position, Origen5[randomIndex5].rotation);

            Destroy(instance1, 1);
            Destroy(instance2, 1);
            Destroy(instance3, 1);
            Destroy(instance4, 1);
            Destroy(instance5, 1);

            // Casts along the chosen origin's forward axis. Only the first collider within
            // Distancia counts, and the handling below is skipped when nothing is struck.
            if (Physics.Raycast(Origen1[randomIndex1].position, Origen1[randomIndex1].forward, out ray1, Distancia))
            {

                // Only objects with a Rigidbody are pushed. AddForce with the default force mode
                // acts for one physics step, so a 1 kg body with a 0.02 s fixed step gains 800 ×
                // 0.02 = 16 units per second of velocity.
                if (ray1.rigidbody != null)
                {
                    // The negated normal points into the surface, away from the side the ray came
                    // from.
                    ray1.rigidbody.AddForce(-ray1.normal * Fuerza);
                }
                // Destructibles:
                if (ray1.collider.tag == "Terreno")
                {
                    // LookRotation of the normal turns each spawned prefab's forward axis out of
                    // the surface. The tag checks are separate ifs, but a collider has one tag, so
                    // at most one branch runs per ray.
                    Instantiate(Terreno, ray1.point, Quaternion.LookRotation(ray1.normal));
                }
                if (ray1.collider.tag == "Vidrio")
                {
                    Instantiate(Vidrio, ray1.point, Quaternion.LookRotation(ray1.normal));
                    // Glass gets two prefabs at the same pose, the hit effect and a bullet mark.
                    Instantiate(MarcaDeBalaDeVidrio, ray1.point, Quaternion.LookRotation(ray1.normal));
                }
                if (ray1.collider.tag == "Metal")
                {
                    Instantiate(Metal, ray1.point, Quaternion.LookRotation(ray1.normal));
                }

                // Hechas de carne:

                if (ray1.collider.tag == "Vehiculo")
                {
                    Instantiate(Metal, ray1.point, Quaternion.LookRotation(ray1.normal));
                    // The hit's transform is the attached Rigidbody's object when there is one,
                    // otherwise the collider's own, so Carro must sit on that object. If the
                    // component is missing, only the effect appears.
                    Carro Vehiculo = ray1.transform.GetComponent<Carro>();
                    if (Vehiculo != null)
                    {
                        Vehiculo.DamageVehicle(Damage);
                    }
                }

                if (ray1.collider.tag == "Sangre")
                {
                    Instantiate(Sangre, ray1.point, Quaternion.LookRotation(ray1.normal));

                    // Each damage component found on the hit object receives Damage, so an object
                    // carrying several of AIZ, HealthAI and Regenerador is damaged once by each.
                    AIZ Zombie = ray1.transform.GetComponent<AIZ>();
                    if (Zombie != null)
                    {
                        Zombie.TakeDamage(Damage);
                    }

                    Instantiate(Sangre, ray1.point, Quaternion.LookRotation(ray1.normal));
                    HealthAI Target = ray1.transform.GetComponent<HealthAI>();
                    if (Target != null)
                    {
                        Target.Damage(Damage);
                    }
                    Regenerador Health = ray1.transform.GetComponent<Regenerador>();
                    if (Health != null)
                    {
                        Health.TakDamage(Damage);
                    }
                }


                if (ray1.collider.tag == "Dron")
                {
                    Instantiate(Metal, ray1.point, Quaternion.LookRotation(ray1.normal));
                    Dron Drone = ray1.transform.GetComponent<Dron>();
                    if (Drone != null)
                    {
                        Drone.TakingDamage(Damage);

                    }
                }
                // Soldado targets are damaged only through HealthAI.
                if (ray1.collider.tag == "Soldado")
                {
                    Instantiate(Sangre, ray1.point, Quaternion.LookRotation(ray1.normal));
                    HealthAI Target = ray1.transform.GetComponent<HealthAI>();
                    if (Target != null)
                    {
                        Target.Damage(Damage);
                    }
                }
                if (ray1.collider.tag == "Destructibles")
                {
                    Instantiate(Metal, ray1.point, Quaternion.LookRotation(ray1.normal));
                    Destructibles Destruye = ray1.transform.GetComponent<Destructibles>();
                    if (Destruye != null)
                    {
                        Destruye.TakeDam(Damage);
                    }
                }
                if (ray1.collider.tag == "Agua")
                {
                    Instantiate(Agua, ray1.point, Quaternion.LookRotation(ray1.normal));
                }
                // Municion and Vida objects only show a metal impact when shot; the ammo pickup
                // happens in OnTriggerEnter, not here.
                if (ray1.collider.tag == "Municion")
                {
                    Instantiate(Metal, ray1.point, Quaternion.LookRotation(ray1.normal));
                }
                if (ray1.collider.tag == "Vida")
                {
                    Instantiate(Metal, ray1.point, Quaternion.LookRotation(ray1.normal));
                }
            }
            // The second ray repeats the first ray's handling for its own origin. All five rays
            // resolve independently, so the same target can be struck several times in one shot.
            if (Physics.Raycast(Origen2[randomIndex2].position, Origen2[randomIndex2].forward, out ray2, Distancia))
            {
                if (ray2.rigidbody != null)
                {
                    ray2.rigidbody.AddForce(-ray2.normal * Fuerza);
                }
                // Destructibles:
                if (ray2.collider.tag == "Terreno")
                {
                    Instantiate(Terreno, ray2.point, Quaternion.LookRotation(ray2.normal));
                }
                if (ray2.collider.tag == "Vidrio")
                {
                    Instantiate(Vidrio, ray2.point, Quaternion.LookRotation(ray2.normal));
                    Instantiate(MarcaDeBalaDeVidrio, ray2.point, Quaternion.LookRotation(ray2.normal));
                }
                if (ray2.collider.tag == "Metal")
                {
                    Instantiate(Metal, ray2.point, Quaternion.LookRotation(ray2.normal));
                }

                // Hechas de carne:
                if (ray2.collider.tag == "Vehiculo")
                {
                    Instantiate(Metal, ray2.point, Quaternion.LookRotation(ray2.normal));
                    Carro Vehiculo = ray2.transform.GetComponent<Carro>();
                    if (Vehiculo != null)
                    {
                        Vehiculo.DamageVehicle(Damage);
                    }
                }
                if (ray2.collider.tag == "Sangre")
                {
                    Instantiate(Sangre, ray2.point, Quaternion.LookRotation(ray2.normal));
                    AIZ Zombie = ray2.transform.GetComponent<AIZ>();
                    if (Zombie != null)
                    {
                        Zombie.TakeDamage(Damage);
                    }

                    Instantiate(Sangre, ray2.point, Quaternion.LookRotation(ray2.normal));
                    HealthAI Target = ray2.transform.GetComponent<HealthAI>();
                    if (Target != null)
                    {
                        Target.Damage(Damage);
                    }
                    Regenerador Health = ray2.transform.GetComponent<Regenerador>();
                    if (Health != null)
                    {
                        Health.TakDamage(Damage);
                    }
                }


                if (ray2.collider.tag == "Dron")
                {
                    Instantiate(Metal, ray2.point, Quaternion.LookRotation(ray2.normal));
                    Dron Drone = ray2.transform.GetComponent<Dron>();
                    if (Drone != null)
                    {
                        Drone.TakingDamage(Damage);

                    }
                }
                if (ray2.collider.tag == "Soldado")
                {
                    Instantiate(Sangre, ray2.point, Quaternion.LookRotation(ray2.normal));
                    HealthAI Target = ray2.transform.GetComponent<HealthAI>();
                    if (Target != null)
                    {
                        Target.Damage(Damage);
                    }
                }
                if (ray2.collider.tag == "Destructibles")
                {
                    Instantiate(Metal, ray2.point, Quaternion.LookRotation(ray2.normal));
                    Destructibles Destruye = ray2.transform.GetComponent<Destructibles>();
                    if (Destruye != null)
                    {
                        Destruye.TakeDam(Damage);
                    }
                }
                if (ray2.collider.tag == "Agua")
                {
                    Instantiate(Agua, ray2.point, Quaternion.LookRotation(ray2.normal));
                }
                if (ray2.collider.tag == "Municion")
                {
                    Instantiate(Metal, ray2.point, Quaternion.LookRotation(ray2.normal));
                }
                if (ray2.collider.tag == "Vida")
                {
                    Instantiate(Metal, ray2.point, Quaternion.LookRotation(ray2.normal));
                }
            }
            // Third ray, same handling, from an element of Origen3.
            if (Physics.Raycast(Origen3[randomIndex3].position, Origen3[randomIndex3].forward, out ray3, Distancia))
            {
                if (ray3.rigidbody != null)
                {
                    ray3.rigidbody.AddForce(-ray3.normal * Fuerza);
                }
                // Destructibles: 
                if (ray3.collider.tag == "Terreno")
                {
                    Instantiate(Terreno, ray3.point, Quaternion.LookRotation(ray3.normal));
                }
                if (ray3.collider.tag == "Vidrio")
                {
                    Instantiate(Vidrio, ray3.point, Quaternion.LookRotation(ray3.normal));
                    Instantiate(MarcaDeBalaDeVidrio, ray3.point, Quaternion.LookRotation(ray3.normal));
                }
                if (ray3.collider.tag == "Metal")
                {
                    Instantiate(Metal, ray3.point, Quaternion.LookRotation(ray3.normal));
                }

                // Hechas de carne:
                if (ray3.collider.tag == "Vehiculo")
                {
                    Instantiate(Metal, ray3.point, Quaternion.LookRotation(ray3.normal));
                    Carro Vehiculo = ray3.transform.GetComponent<Carro>();
                    if (Vehiculo != null)
                    {
                        Vehiculo.DamageVehicle(Damage);
                    }
                }
                if (ray3.collider.tag == "Sangre")
                {
                    Instantiate(Sangre, ray3.point, Quaternion.LookRotation(ray3.normal));
                    AIZ Zombie = ray3.transform.GetComponent<AIZ>();
                    if (Zombie != null)
                    {
                        Zombie.TakeDamage(Damage);
                    }

                    Instantiate(Sangre, ray3.point, Quaternion.LookRotation(ray3.normal));
                    HealthAI Target = ray3.transform.GetComponent<HealthAI>();
                    if (Target != null)
                    {
                        Target.Damage(Damage);
                    }
                    Regenerador Health = ray3.transform.GetComponent<Regenerador>();
                    if (Health != null)
                    {
                        Health.TakDamage(Damage);
                    }
                }


                if (ray3.collider.tag == "Dron")
                {
                    Instantiate(Metal, ray3.point, Quaternion.LookRotation(ray3.normal));
                    Dron Drone = ray3.transform.GetComponent<Dron>();
                    if (Drone != null)
                    {
                        Drone.TakingDamage(Damage);

                    }
                }
                if (ray3.collider.tag == "Soldado")
                {
                    Instantiate(Sangre, ray3.point, Quaternion.LookRotation(ray3.normal));
                    HealthAI Target = ray3.transform.GetComponent<HealthAI>();
                    if (Target != null)
                    {
                        Target.Damage(Damage);
                    }
                }
                if (ray3.collider.tag == "Destructibles")
                {
                    Instantiate(Metal, ray3.point, Quaternion.LookRotation(ray3.normal));
                    Destructibles Destruye = ray3.transform.GetComponent<Destructibles>();
                    if (Destruye != null)
                    {
                        Destruye.TakeDam(Damage);
                    }
                }
                if (ray3.collider.tag == "Agua")
                {
                    Instantiate(Agua, ray3.point, Quaternion.LookRotation(ray3.normal));
                }
                if (ray3.collider.tag == "Municion")
                {
                    Instantiate(Metal, ray3.point, Quaternion.LookRotation(ray3.normal));
                }
                if (ray3.collider.tag == "Vida")
                {
                    Instantiate(Metal, ray3.point, Quaternion.LookRotation(ray3.normal));
                }
            }
            // Fourth ray, from Origen4; Metal is checked before Vidrio here, which changes nothing
            // because a collider has only one tag.
            if (Physics.Raycast(Origen4[randomIndex4].position, Origen4[randomIndex4].forward, out ray4, Distancia))
            {
                if (ray4.rigidbody != null)
                {
                    ray4.rigidbody.AddForce(-ray4.normal * Fuerza);
                }
                // Destructibles: 
                if (ray4.collider.tag == "Terreno")
                {
                    Instantiate(Terreno, ray4.point, Quaternion.LookRotation(ray4.normal));
                }
                if (ray4.collider.tag == "Metal")
                {
                    Instantiate(Metal, ray4.point, Quaternion.LookRotation(ray4.normal));
                }
                if (ray4.collider.tag == "Vidrio")
                {
                    Instantiate(Vidrio, ray4.point, Quaternion.LookRotation(ray4.normal));
                    Instantiate(MarcaDeBalaDeVidrio, ray4.point, Quaternion.LookRotation(ray4.normal));
                }

                // Hechas de carne:
                if (ray4.collider.tag == "Vehiculo")
                {
                    Instantiate(Metal, ray4.point, Quaternion.LookRotation(ray4.normal));
                    Carro Vehiculo = ray4.transform.GetComponent<Carro>();
                    if (Vehiculo != null)
                    {
                        Vehiculo.DamageVehicle(Damage);
                    }
                }
                if (ray4.collider.tag == "Sangre")
                {
                    Instantiate(Sangre, ray4.point, Quaternion.LookRotation(ray4.normal));
                    AIZ Zombie = ray4.transform.GetComponent<AIZ>();
                    if (Zombie != null)
                    {
                        Zombie.TakeDamage(Damage);
                    }

                    Instantiate(Sangre, ray4.point, Quaternion.LookRotation(ray4.normal));
                    HealthAI Target = ray4.transform.GetComponent<HealthAI>();
                    if (Target != null)
                    {
                        Target.Damage(Damage);
                    }
                    Regenerador Health = ray4.transform.GetComponent<Regenerador>();
                    if (Health != null)
                    {
                        Health.TakDamage(Damage);
                    }
                }


                if (ray4.collider.tag == "Dron")
                {
                    Instantiate(Metal, ray4.point, Quaternion.LookRotation(ray4.normal));
                    Dron Drone = ray4.transform.GetComponent<Dron>();
                    if (Drone != null)
                    {
                        Drone.TakingDamage(Damage);

                    }
                }
                if (ray4.collider.tag == "Soldado")
                {
                    Instantiate(Sangre, ray4.point, Quaternion.LookRotation(ray4.normal));
                    HealthAI Target = ray4.transform.GetComponent<HealthAI>();
                    if (Target != null)
                    {
                        Target.Damage(Damage);
                    }
                }
                if (ray4.collider.tag == "Destructibles")
                {
                    Instantiate(Metal, ray4.point, Quaternion.LookRotation(ray4.normal));
                    Destructibles Destruye = ray4.transform.GetComponent<Destructibles>();
                    if (Destruye != null)
                    {
                        Destruye.TakeDam(Damage);
                    }
                }
                if (ray4.collider.tag == "Agua")
                {
                    Instantiate(Agua, ray4.point, Quaternion.LookRotation(ray4.normal));
                }
                if (ray4.collider.tag == "Municion")
                {
                    Instantiate(Metal, ray4.point, Quaternion.LookRotation(ray4.normal));
                }
                if (ray4.collider.tag == "Vida")
                {
                    Instantiate(Metal, ray4.point, Quaternion.LookRotation(ray4.normal));
                }
            }
            // Fifth ray, from Origen5, handled the same way as the fourth.
            if (Physics.Raycast(Origen5[randomIndex5].position, Origen5[randomIndex5].forward, out ray5, Distancia))
            {
                if (ray5.rigidbody != null)
                {
                    ray5.rigidbody.AddForce(-ray5.normal * Fuerza);
                }
                // Destructibles:
                if (ray5.collider.tag == "Terreno")
                {
                    Instantiate(Terreno, ray5.point, Quaternion.LookRotation(ray5.normal));
                }
                if (ray5.collider.tag == "Metal")
                {
                    Instantiate(Metal, ray5.point, Quaternion.LookRotation(ray5.normal));
                }
                if (ray5.collider.tag == "Vidrio")
                {
                    Instantiate(Vidrio, ray5.point, Quaternion.LookRotation(ray5.normal));
                    Instantiate(MarcaDeBalaDeVidrio, ray5.point, Quaternion.LookRotation(ray5.normal));
                }

                // Hechas de carne:
                if (ray5.collider.tag == "Vehiculo")
                {
                    Instantiate(Metal, ray5.point, Quaternion.LookRotation(ray5.normal));
                    Carro Vehiculo = ray5.transform.GetComponent<Carro>();
                    if (Vehiculo != null)
                    {
                        Vehiculo.DamageVehicle(Damage);
                    }
                }
                if (ray5.collider.tag == "Sangre")
                {
                    Instantiate(Sangre, ray5.point, Quaternion.LookRotation(ray5.normal));
                    AIZ Zombie = ray5.transform.GetComponent<AIZ>();
                    if (Zombie != null)
                    {
                        Zombie.TakeDamage(Damage);
                    }

                    Instantiate(Sangre, ray5.point, Quaternion.LookRotation(ray5.normal));
                    HealthAI Target = ray5.transform.GetComponent<HealthAI>();
                    if (Target != null)
                    {
                        Target.Damage(Damage);
                    }
                    Regenerador Health = ray5.transform.GetComponent<Regenerador>();
                    if (Health != null)
                    {
                        Health.TakDamage(Damage);
                    }
                }


                if (ray5.collider.tag == "Dron")
                {
                    Instantiate(Metal, ray5.point, Quaternion.LookRotation(ray5.normal));
                    Dron Drone = ray5.transform.GetComponent<Dron>();
                    if (Drone != null)
                    {
                        Drone.TakingDamage(Damage);

                    }
                }
                if (ray5.collider.tag == "Soldado")
                {
                    Instantiate(Sangre, ray5.point, Quaternion.LookRotation(ray5.normal));
                    HealthAI Target = ray5.transform.GetComponent<HealthAI>();
                    if (Target != null)
                    {
                        Target.Damage(Damage);
                    }
                }
                if (ray5.collider.tag == "Destructibles")
                {
                    Instantiate(Metal, ray5.point, Quaternion.LookRotation(ray5.normal));
                    Destructibles Destruye = ray5.transform.GetComponent<Destructibles>();
                    if (Destruye != null)
                    {
                        Destruye.TakeDam(Damage);
                    }
                }
                if (ray5.collider.tag == "Agua")
                {
                    Instantiate(Agua, ray5.point, Quaternion.LookRotation(ray5.normal));
                }
                if (ray5.collider.tag == "Municion")
                {
                    Instantiate(Metal, ray5.point, Quaternion.LookRotation(ray5.normal));
                }
                if (ray5.collider.tag == "Vida")
                {
                    Instantiate(Metal, ray5.point, Quaternion.LookRotation(ray5.normal));
                }
            }
        }
    }
    /// <summary>
    /// Returns the Animator to idle and changes neither ammo nor Estado.
    /// </summary>
    public void Stop()
    {
        Anim.SetBool("fire", false);
        Anim.SetBool("idle", true);
        Anim.SetBool("reload", false);
    }
    /// <summary>
    /// WaitForSeconds counts scaled game time, so pausing with a time scale of 0 also holds
    /// BotonCambio back.
    /// </summary>
    IEnumerator Conteo()
    {
        yield return new WaitForSeconds(1.2f);
        BotonCambio.SetActive(true);
    }

    /// <summary>
    /// Runs when a trigger contact begins, which needs a Rigidbody on at least one side. Each entry
    /// adds a full box with no cap here; Update trims the total later.
    /// </summary>
    void OnTriggerEnter(Collider Municiones)
    {
        if (Municiones.tag == "Municion")
        {
            Balas = Balas + BalasPorCaja;
            Anim.SetBool("fire", false);
            Anim.SetBool("idle", false);
            Anim.SetBool("reload", true);
            source.PlayOneShot(ClipRecarga);
            // Vibrates the device on handheld platforms, together with the reload sound.
            Handheld.Vibrate();
        }
    }
    /// <summary>
    /// Same zoom rule as in Update, applied at once so a change of Togle shows without waiting for
    /// the next frame.
    /// </summary>
    public void Apuntar()
    {
        if (Togle.isOn)
        {
            FPS.fieldOfView = Field;
        }
        if (!Togle.isOn)
        {
            FPS.fieldOfView = 60;
        }
    }
}
