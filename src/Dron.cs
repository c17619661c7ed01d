using UnityEngine;

/// <summary>
/// Drone health: damage lowers it, and at zero the object is destroyed.
/// </summary>
public class Dron : MonoBehaviour {

    public float Health = 100f;

    public void TakingDamage(float Amount)
    {
        Health = Health - Amount;
        if (Health <= 0)
        {
            Destroy(gameObject);
        }
    }
}
