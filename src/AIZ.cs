using UnityEngine;

/// <summary>
/// Zombie health: at zero it leaves Muerte where it stood (a death prefab that can carry
/// EmisorRecord, which counts the kill) and is destroyed.
/// </summary>
public class AIZ : MonoBehaviour {

    public GameObject Muerte;
    public float Health = 100f;

    public void TakeDamage(float Amount)
    {
        // Already dead this frame: Destroy takes effect at its end, and a kill counts once.
        if (Health <= 0)
        {
            return;
        }
        Health = Health - Amount;
        if (Health <= 0)
        {
            Instantiate(Muerte, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
