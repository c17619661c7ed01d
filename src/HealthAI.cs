using UnityEngine;

/// <summary>
/// Soldier health: damage lowers it, and at zero the object is destroyed.
/// </summary>
public class HealthAI : MonoBehaviour {

    public float Health = 100f;

    public void Damage(float Amount)
    {
        Health = Health - Amount;
        if (Health <= 0)
        {
            Destroy(gameObject);
        }
    }
}
