/*
 * Counts down a grenade: five seconds after Start it shows the explosion object, destroys the
 * fragment after 0.5 seconds and the whole grenade after 10, freezes its Rigidbody, and vibrates
 * the device. A trigger contact with a Sangre-tagged collider shows blood and the explosion at
 * once, freezes the grenade, and passes Damage to that collider's AIZ component if there is one.
 */
using UnityEngine;
using System.Collections;

public class Explosiones : MonoBehaviour
{
    public GameObject Explosion, Sangre;
    public GameObject GranadaFrag;
    public GameObject GranadaCompleta;
    public Rigidbody Granada;
    public float Damage = 100f;
    void Start()
    {
        StartCoroutine(TiempoExplosion());
    }
    void Update()
    {
    }
    IEnumerator TiempoExplosion()
    {
        yield return new WaitForSeconds(5f);
        Explosion.SetActive(true);
        Destroy(GranadaFrag, 0.5f);
        Destroy(GranadaCompleta, 10f);
        Granada.constraints = RigidbodyConstraints.FreezeAll;
        Granada.useGravity = false;
        Granada.isKinematic = true;
        Handheld.Vibrate();
    }

    void OnTriggerEnter(Collider Z)
    {
        if (Z.tag == "Sangre")
        {
            Sangre.SetActive(true);
            Destroy(GranadaFrag, 0.5f);
            Explosion.SetActive(true);
            Granada.constraints = RigidbodyConstraints.FreezeAll;
            Granada.useGravity = false;
            Granada.isKinematic = true;

            AIZ Zombie = Z.GetComponent<AIZ>();
            if (Zombie != null)
            {
                Zombie.TakeDamage(Damage);
            }
        }
    }
}
