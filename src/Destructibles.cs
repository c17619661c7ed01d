using UnityEngine;

/// <summary>
/// Health of a destructible object: damage lowers it, and at zero the object is destroyed.
/// </summary>
public class Destructibles : MonoBehaviour {

    public float Health = 100f;

    public void TakeDam(float Amount)
    {
        Health = Health - Amount;
        if (Health <= 0)
        {
            Destroy(gameObject);
        }
    }
}
