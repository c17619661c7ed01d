using UnityEngine;

/// <summary>
/// Vehicle health: damage lowers it, and at zero the object is destroyed.
/// </summary>
public class Carro : MonoBehaviour {

    public float Health = 100f;

    public void DamageVehicle(float Amount)
    {
        Health = Health - Amount;
        if (Health <= 0)
        {
            Destroy(gameObject);
        }
    }
}
